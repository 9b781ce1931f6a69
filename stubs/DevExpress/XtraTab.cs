// Stand-in for the DevExpress XtraTab control built on System.Windows.Forms: a panel that shows
// only its selected page, with a row of painted headers unless ShowTabHeader is False.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    /// <summary>
    /// In this stub the page adds nothing to Panel. A DevExpress tab page has members of its own,
    /// such as PageVisible and Image.
    /// </summary>
    public class XtraTabPage : Panel
    {
    }

    /// <summary>
    /// Setting SelectedTabPage to another page shows it and raises SelectedPageChanged at once,
    /// with or without a window handle. A page selected before it is added is kept; when pages
    /// are added and none is selected, the first one is selected.
    /// </summary>
    public class XtraTabControl : Panel, ISupportInitialize
    {
        private const int HeaderHeight = 22;
        private XtraTabPage selectedPage;
        private DefaultBoolean showTabHeader = DefaultBoolean.Default;

        public XtraTabControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            TabPages.Changed += delegate { AddPages(); };
            Padding = new Padding(0, HeaderHeight, 0, 0);
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public ItemCollection<XtraTabPage> TabPages { get; } = new ItemCollection<XtraTabPage>();

        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set
            {
                showTabHeader = value;
                Padding = new Padding(0, value == DefaultBoolean.False ? 0 : HeaderHeight, 0, 0);
                Invalidate();
            }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return selectedPage; }
            set
            {
                if (value == selectedPage)
                    return;
                XtraTabPage prevPage = selectedPage;
                selectedPage = value;
                ShowSelectedPage();
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prevPage, value));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (showTabHeader == DefaultBoolean.False)
                return;
            for (int i = 0; i < TabPages.Count; i++)
            {
                Rectangle bounds = GetHeaderBounds(i);
                if (TabPages[i] == selectedPage)
                    e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
                TextRenderer.DrawText(e.Graphics, TabPages[i].Text, Font, bounds, ForeColor);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (showTabHeader == DefaultBoolean.False)
                return;
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (GetHeaderBounds(i).Contains(e.Location))
                    SelectedTabPage = TabPages[i];
            }
        }

        private Rectangle GetHeaderBounds(int index)
        {
            int x = 0;
            for (int i = 0; ; i++)
            {
                int width = TextRenderer.MeasureText(TabPages[i].Text, Font).Width + 16;
                if (i == index)
                    return new Rectangle(x, 0, width, HeaderHeight - 2);
                x += width;
            }
        }

        private void AddPages()
        {
            foreach (XtraTabPage page in TabPages)
            {
                if (page.Parent != this)
                {
                    page.Dock = DockStyle.Fill;
                    Controls.Add(page);
                }
            }
            if (selectedPage == null && TabPages.Count > 0)
                SelectedTabPage = TabPages[0];
            else
                ShowSelectedPage();
        }

        private void ShowSelectedPage()
        {
            foreach (XtraTabPage page in TabPages)
                page.Visible = page == selectedPage;
            Invalidate();
        }
    }
}
