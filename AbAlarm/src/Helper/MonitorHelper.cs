using System.Drawing;
using System.Windows.Forms;

namespace AbAlarm.Helper
{
    internal static class MonitorHelper
    {
        /// <summary>
        /// Wakes the display by nudging the mouse pointer one pixel and back.
        /// </summary>
        public static void WakeMonitor()
        {
            Point position = Cursor.Position;
            Cursor.Position = new Point(position.X + 1, position.Y);
            Cursor.Position = position;
        }
    }
}
