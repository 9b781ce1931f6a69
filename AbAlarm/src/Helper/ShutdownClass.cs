using System.Diagnostics;

namespace AbAlarm.Helper
{
    internal static class ShutdownClass
    {
        /// <summary>
        /// Asks the system to power off through its shutdown command. The only mode called is 1,
        /// shut down.
        /// </summary>
        public static void ExitWindows(int mode)
        {
            Process.Start("shutdown", "-h now");
        }
    }
}
