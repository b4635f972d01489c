using System.Drawing;

namespace TaskPoolTray
{
    /// <summary>
    /// Colours of a filter's icon. An icon colour saved as poolColorName follows the filter's
    /// pool colour, one saved as defaultColorName takes the default colour below.
    /// </summary>
    public class FilterIcon
    {
        public static readonly Color defaultTextColor = Color.White;
        public static readonly Color defaultBackgroundColor = Color.SteelBlue;
        public const string poolColorName = "pool";
        public const string defaultColorName = "default";
    }
}
