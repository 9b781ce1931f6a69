// Stand-in for the Vista_Api library's CommandLink: a button whose Description is drawn under its
// Text.
using System.Drawing;
using System.Windows.Forms;

namespace Vista_Api
{
    public class CommandLink : Button
    {
        private string description;

        public string Description
        {
            get { return description; }
            set { description = value; Invalidate(); }
        }

        /// <summary>
        /// This stub paints the button by hand. The library's CommandLink is drawn by Windows as a
        /// native command-link button.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Focused ? Color.SteelBlue : Color.LightGray, ButtonBorderStyle.Solid);
            using (Font title = new Font(Font.FontFamily, 11F))
            {
                TextRenderer.DrawText(e.Graphics, "\u2192 " + Text, title, new Point(8, 8), Color.DarkBlue);
            }
            TextRenderer.DrawText(e.Graphics, description, Font, new Rectangle(26, 30, Width - 34, Height - 34), Color.DimGray, TextFormatFlags.WordBreak);
        }
    }
}
