using System;
using System.Windows.Forms;

namespace TaskPoolTray
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            TaskpoolApplicationContext context = new TaskpoolApplicationContext();
            context.RestartTimers();
            Application.Run(context);
        }
    }
}
