// Stand-in for the outside MASPware.Windows.Forms control library (splash, language picker, about
// box, module announcer, touch icon bar, dialog header). Plain Windows Forms controls that draw
// their text where the device images would be; only the members the project calls.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace MASPware.Windows.Forms
{
    /// <summary>Stand-in: a borderless full-screen window that paints SplashImage centred, or the product name.</summary>
    public class FullscreenSplash : Form
    {
        private Image splashImage;

        public FullscreenSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            ShowInTaskbar = false;
        }

        public Image SplashImage
        {
            set { splashImage = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (splashImage != null && splashImage.Width > 1)
            {
                e.Graphics.DrawImage(splashImage, (ClientSize.Width - splashImage.Width) / 2, (ClientSize.Height - splashImage.Height) / 2);
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, "AutoManager", new Font(FontFamily.GenericSansSerif, 24, FontStyle.Bold), ClientRectangle, Color.Black,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }

    /// <summary>Stand-in: a modal list of the given language IDs; SelectedLanguage is always one of them.</summary>
    public class LanguageChooserDialog : Form
    {
        private ListBox list = new ListBox();
        private string selected;

        public LanguageChooserDialog(string[] langIDs)
        {
            Text = "Language";
            ClientSize = new Size(240, 200);
            StartPosition = FormStartPosition.CenterScreen;
            list.Dock = DockStyle.Fill;
            list.Items.AddRange(langIDs);
            list.SelectedIndex = 0;
            list.DoubleClick += delegate { Close(); };
            Button ok = new Button();
            ok.Text = "OK";
            ok.Dock = DockStyle.Bottom;
            ok.Click += delegate { selected = (string)list.SelectedItem; Close(); };
            Controls.Add(list);
            Controls.Add(ok);
            AcceptButton = ok;
            selected = langIDs[0];
        }

        public string SelectedLanguage
        {
            get { return selected; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (list.SelectedItem != null && DialogResult != DialogResult.Cancel)
            {
                selected = (string)list.SelectedItem;
            }
            base.OnFormClosing(e);
        }
    }

    /// <summary>Stand-in: a modal about box with product, version and product id.</summary>
    public class AboutForm : Form
    {
        public AboutForm(string product, string version, Image icon, string extra, string productId, string langID)
        {
            Text = product;
            ClientSize = new Size(240, 160);
            StartPosition = FormStartPosition.CenterScreen;
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = product + "\n" + version + "\n" + productId;
            Button ok = new Button();
            ok.Text = "OK";
            ok.Dock = DockStyle.Bottom;
            ok.Click += delegate { Close(); };
            Controls.Add(label);
            Controls.Add(ok);
        }
    }

    /// <summary>Stand-in: an overlay that shows a module's title and subtitle while it opens.</summary>
    public class ModuleAnnouncer : Control
    {
        private string title = "";
        private string subtitle = "";

        public ModuleAnnouncer()
        {
            BackColor = Color.White;
        }

        public string Title
        {
            set { title = value; Invalidate(); }
        }

        public string Subtitle
        {
            set { subtitle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle top = new Rectangle(0, 0, Width, Height / 2);
            Rectangle bottom = new Rectangle(0, Height / 2, Width, Height / 2);
            TextRenderer.DrawText(e.Graphics, title, new Font(Font.FontFamily, 16, FontStyle.Bold), top, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom);
            TextRenderer.DrawText(e.Graphics, subtitle, Font, bottom, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top);
        }
    }

    /// <summary>Stand-in: one entry of the touch icon bar; a new title redraws the bar.</summary>
    public class TouchIconBarItem
    {
        private string title;
        internal Control Bar;

        public Image ActiveImage { get; set; }
        public Image Image { get; set; }
        public string Subtitle { get; set; }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                if (Bar != null)
                {
                    Bar.Invalidate();
                }
            }
        }
    }

    /// <summary>
    /// Stand-in: a bottom bar of items; a click highlights an item and raises ActiveItemSelected,
    /// then ActiveItemChanged. The items share the bar's width.
    /// </summary>
    public class HorizontalTouchIconBar : Control
    {
        public delegate void d_ActiveItemChanged(int id);
        public delegate void d_ActiveItemSelected(int id);
        public event d_ActiveItemChanged ActiveItemChanged;
        public event d_ActiveItemSelected ActiveItemSelected;

        private ItemCollection items;
        private int itemWidth = 65;
        private int activeID = 0;

        public HorizontalTouchIconBar()
        {
            items = new ItemCollection(this);
            BackColor = Color.LightGray;
            DoubleBuffered = true;
        }

        public bool UseSoundEffects { get; set; }
        public bool VibrateOnTouch { get; set; }
        public Image BGImage { get; set; }

        public ItemCollection Items
        {
            get { return items; }
        }

        /// <summary>The bar's items; an added item redraws the bar when its title changes.</summary>
        public class ItemCollection : Collection<TouchIconBarItem>
        {
            private Control bar;

            internal ItemCollection(Control bar)
            {
                this.bar = bar;
            }

            protected override void InsertItem(int index, TouchIconBarItem item)
            {
                item.Bar = bar;
                base.InsertItem(index, item);
                bar.Invalidate();
            }
        }

        public int ItemWidth
        {
            set { itemWidth = value; Invalidate(); }
        }

        public int ActiveID
        {
            set
            {
                if (value >= 0 && value < items.Count)
                {
                    activeID = value;
                    Invalidate();
                }
            }
        }

        private int CurrentItemWidth
        {
            get { return items.Count == 0 || Width == 0 ? itemWidth : Width / items.Count; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int w = CurrentItemWidth;
            for (int i = 0; i < items.Count; i++)
            {
                Rectangle r = new Rectangle(i * w, 0, w, Height);
                if (i == activeID)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, r);
                }
                TextRenderer.DrawText(e.Graphics, items[i].Title, Font, r, i == activeID ? SystemColors.HighlightText : ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int id = e.X / CurrentItemWidth;
            if (id < 0 || id >= items.Count)
            {
                return;
            }
            activeID = id;
            Invalidate();
            if (ActiveItemSelected != null)
            {
                ActiveItemSelected(id);
            }
            if (ActiveItemChanged != null)
            {
                ActiveItemChanged(id);
            }
        }
    }

    /// <summary>Stand-in: a title strip at the top of a dialog.</summary>
    public class DialogHeader : Label
    {
        public DialogHeader()
        {
            Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold);
            ForeColor = SystemColors.HighlightText;
            BackColor = SystemColors.Highlight;
            TextAlign = ContentAlignment.MiddleLeft;
        }
    }
}

