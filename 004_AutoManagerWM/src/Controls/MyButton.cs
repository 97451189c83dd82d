using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace AutoManager_WM.Controls
{
	/// <summary>
	/// A button with custom drawing
	/// </summary>
	public class MyButton : UserControl
	{
		private string text = "";
		private Image i_bg_unpressed = Media.GetImage("BTN_BG_unpressed");
		private Image i_bg_pressed = Media.GetImage("BTN_BG_pressed");
		private Image i_bg_disabled = Media.GetImage("BTN_BG_disabled");
		private Image i_icon_unpressed = null;
		private Image i_icon_pressed = null;
		private Image i_icon_disabled = null;
		private bool pressed = false;

		private Color borderColor = Color.Black;
		private bool borderEnabled = true;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public MyButton()
		{
			InitializeComponent();
		}

		#region Properties
		/// <summary>
		/// The button text
		/// </summary>
		public override string Text
		{
			get { return text; }
			set { text = value; Refresh(); }
		}

		/// <summary>
		/// The unpressed background bitmap
		/// </summary>
		public Image BackgroundImage
		{
			get { return i_bg_unpressed; }
			// This also replaces the pressed image, so set BackgroundImagePressed after this one
			// if the pressed state needs its own image.
			set { i_bg_unpressed = value; i_bg_pressed = value; Refresh(); }
		}

		/// <summary>
		/// The pressed background bitmap
		/// </summary>
		public Image BackgroundImagePressed
		{
			get { return i_bg_pressed; }
			set { i_bg_pressed = value; Refresh(); }
		}

		/// <summary>
		/// The disabled background bitmap
		/// </summary>
		public Image BackgroundImageDisabled
		{
			get { return i_bg_disabled; }
			set { i_bg_disabled = value; Refresh(); }
		}

		/// <summary>
		/// The icon to display on the unpressed button
		/// </summary>
		public Image Icon
		{
			get { return i_icon_unpressed; }
			set { i_icon_unpressed = value; Refresh(); }
		}

		/// <summary>
		/// The icon to display on the pressed button
		/// </summary>
		public Image IconPressed
		{
			get { return i_icon_pressed; }
			set { i_icon_pressed = value; Refresh(); }
		}

		/// <summary>
		/// The icon to display on the disabled button
		/// </summary>
		public Image IconDisabled
		{
			get { return i_icon_disabled; }
			set { i_icon_disabled = value; Refresh(); }
		}

		/// <summary>
		/// The color of the border
		/// </summary>
		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; Refresh(); }
		}

		/// <summary>
		/// Whether or not to display the custom border
		/// </summary>
		public bool BorderEnabled
		{
			get { return borderEnabled; }
			set { borderEnabled = value; Refresh(); }
		}
		#endregion

		#region Paint
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
		}

		/// <summary>
		/// Paints the control
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Everything is drawn into an off-screen bitmap of the control's size and copied to
			// the screen in one step, so a half-drawn frame never shows.
			Image buffer = new Bitmap(Width, Height);
			Graphics g = Graphics.FromImage(buffer);

			using (SolidBrush brush = new SolidBrush(BackColor)) g.FillRectangle(brush, ClientRectangle);

			// Paint the background
			if (Enabled)
				ForeColor = Color.FromArgb(75, 75, 75);
			else
				ForeColor = Color.FromArgb(150, 150, 150);

			Image bg = null;

			// Disabled takes precedence over pressed, so a disabled button always shows the
			// disabled background.
			if (Enabled)
			{
				if (pressed)
					bg = i_bg_pressed;
				else
					bg = i_bg_unpressed;
			}
			else
				bg = i_bg_disabled;

			// The background is stretched to the whole control, whatever the source size. A null
			// image leaves just the BackColor fill.
			if (bg != null)
				g.DrawImage(bg, new Rectangle(0, 0, Width, Height), new Rectangle(0, 0, bg.Width, bg.Height), GraphicsUnit.Pixel);

			// Paint the text
			int textpadding = 4;
			// On VGA screens the padding doubles from 4 to 8 pixels.
			if (Media.IsVGA)
				textpadding *= 2;

			Font textFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
			SizeF textsize = g.MeasureString(text, textFont);
			// The text sits in the bottom-right corner. For a 376x116 control, 60x14 text and 4 px
			// padding, it is drawn at (312, 98).
			using (SolidBrush brush = new SolidBrush(ForeColor)) g.DrawString(text, textFont, brush, Width - textsize.Width - textpadding, Height - textsize.Height - textpadding);
			textFont.Dispose();

			// Paint the icon (if any)
			Image icon = null;
			int iconpadding = 4;
			if (Media.IsVGA)
				iconpadding *= 2;

			if (Enabled)
			{
				// Each state uses only its own icon. If that icon is null, no icon is drawn and
				// the unpressed icon is not used instead.
				if (pressed && i_icon_pressed != null)
					icon = i_icon_pressed;
				if (!pressed && i_icon_unpressed != null)
					icon = i_icon_unpressed;
			}
			else
			{
				if (i_icon_disabled != null)
					icon = i_icon_disabled;
			}

			if (icon != null)
			{
				ImageAttributes ia = new ImageAttributes();
				// Pure blue pixels (0,0,255) in the icon are drawn as transparent.
				ia.SetColorKey(Color.FromArgb(0, 0, 255), Color.FromArgb(0, 0, 255));
				// The icon is a left-aligned square sized from the height. A 116 px high button
				// with 4 px padding gets a 108x108 icon at (4,4).
				g.DrawImage(icon, new Rectangle(iconpadding, iconpadding, Height - iconpadding*2, Height - iconpadding*2), 0, 0, icon.Width, icon.Height, GraphicsUnit.Pixel, ia);
			}
			
			// Render everything
			e.Graphics.DrawImage(buffer, 0, 0);

			// Clean up!
			g.Dispose();
			buffer.Dispose();
		}
		#endregion

		#region Event Handlers
		private void MyButton_MouseDown(object sender, MouseEventArgs e)
		{
			// The pressed state follows only touch down and up, and each change triggers an
			// immediate repaint.
			pressed = true;
			Refresh();
		}

		private void MyButton_MouseUp(object sender, MouseEventArgs e)
		{
			pressed = false;
			Refresh();
		}

		private void MyButton_EnabledChanged(object sender, EventArgs e)
		{
			Refresh();
		}
		#endregion

		#region Designer
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
		this.SuspendLayout();
		// 
		// MyButton
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
		this.Name = "MyButton";
		this.Size = new System.Drawing.Size(376, 116);
		this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyButton_MouseDown);
		this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MyButton_MouseUp);
		this.EnabledChanged += new System.EventHandler(this.MyButton_EnabledChanged);
		this.ResumeLayout(false);

		}
		#endregion
	}
}
