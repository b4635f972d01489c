using System.Drawing;
using System.Resources;

namespace TaskPoolTray.Properties
{
    /// <summary>
    /// Typed access to Resources.resx: the images and the string table.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("TaskPoolTray.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        internal static Icon favicon
        {
            get { return (Icon)ResourceManager.GetObject("favicon"); }
        }

        internal static Bitmap close
        {
            get { return (Bitmap)ResourceManager.GetObject("close"); }
        }
    }
}
