/*
 * A maximized dialog that shows a car's current and average consumption inside a fixed 220x220
 * panel, with the one button that closes it. The constructor replaces the designer's texts with
 * translated captions and the car's values. The Resize handler keeps the panel centered, and four
 * 1-pixel black panels docked to its edges draw the border.
 */
using System;
using System.Windows.Forms;
using AutoManager_core;
using AutoManager_WM.Controls;

namespace AutoManager_WM.Tankassistent
{
	/// <summary>
	/// Summary form for adding a fill up
	/// </summary>
	public class SummaryForm : Form
	{
		private System.Windows.Forms.Panel PNL_main;
		private System.Windows.Forms.Label LBL_header;
		private AutoManager_WM.Controls.MyButton BTN_close;
		private System.Windows.Forms.Label LBL_cur_val;
		private System.Windows.Forms.Label LBL_cur_text;
		private System.Windows.Forms.Label LBL_avg_val;
		private System.Windows.Forms.Label LBL_avg_text;
		private System.Windows.Forms.Label LBL_subheader;
		private System.Windows.Forms.Panel PNL_LEFT;
		private System.Windows.Forms.Panel PNL_RIGHT;
		private System.Windows.Forms.Panel PNL_BOTTOM;
		private System.Windows.Forms.Panel PNL_TOP;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Konstruktor
		/// <summary>
		/// Initializes a new instance of the <see cref="SummaryForm"/> class.
		/// </summary>
		/// <param name="car">The car to which the summary belongs.</param>
		public SummaryForm(AutoManager_core.Car car)
		{
			InitializeComponent();

			// Icon and captions are set after InitializeComponent, so they replace the designer's
			// placeholder texts and take the current language and car.
			BTN_close.Icon = Media.GetImage("BTN_BG_icon_ok_unpressed");
			this.BTN_close.Text = Config.Language.Translate("Finish");
			this.LBL_header.Text = Config.Language.Translate("Consumption values");
			// car is dereferenced here, so a null car is not accepted.
			this.LBL_subheader.Text = car.Name;
			this.LBL_cur_text.Text = Config.Language.Translate("Current consumption");
			// Both values are read once, when the form is built; logging another refuelling while
			// it is open does not refresh them.
			this.LBL_cur_val.Text = car.GetCurrentConsumptionString();
			this.LBL_avg_text.Text = Config.Language.Translate("Average consumption");
			// Both values come as ready-formatted strings from the car, including their units.
			this.LBL_avg_val.Text = car.OverallAverageConsumptionString();

		}

		#endregion



		/// <summary>
		/// The form has no control box, so this button is the only way out.
		/// </summary>
		private void BTN_close_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Centers the fixed 220x220 panel; e.g. a 240x320 client puts it at (10, 50). A window
		/// smaller than the panel gives a negative offset, and AutoScroll lets it scroll.
		/// </summary>
		private void SummaryForm_Resize(object sender, EventArgs e)
		{
			this.PNL_main.Location = new System.Drawing.Point((this.Width - this.PNL_main.Width) / 2, (this.Height - this.PNL_main.Height) / 2);
		}


		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Guards the dispose call in case components was never assigned.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.PNL_main = new System.Windows.Forms.Panel();
            this.LBL_subheader = new System.Windows.Forms.Label();
            this.LBL_avg_val = new System.Windows.Forms.Label();
            this.LBL_avg_text = new System.Windows.Forms.Label();
            this.LBL_cur_val = new System.Windows.Forms.Label();
            this.LBL_cur_text = new System.Windows.Forms.Label();
            this.LBL_header = new System.Windows.Forms.Label();
            this.BTN_close = new AutoManager_WM.Controls.MyButton();
            this.PNL_LEFT = new System.Windows.Forms.Panel();
            this.PNL_RIGHT = new System.Windows.Forms.Panel();
            this.PNL_BOTTOM = new System.Windows.Forms.Panel();
            this.PNL_TOP = new System.Windows.Forms.Panel();
            this.PNL_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_main
            // 
            this.PNL_main.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.PNL_main.Controls.Add(this.LBL_subheader);
            this.PNL_main.Controls.Add(this.LBL_avg_val);
            this.PNL_main.Controls.Add(this.LBL_avg_text);
            this.PNL_main.Controls.Add(this.LBL_cur_val);
            this.PNL_main.Controls.Add(this.LBL_cur_text);
            this.PNL_main.Controls.Add(this.LBL_header);
            this.PNL_main.Controls.Add(this.BTN_close);
            this.PNL_main.Controls.Add(this.PNL_LEFT);
            this.PNL_main.Controls.Add(this.PNL_RIGHT);
            this.PNL_main.Controls.Add(this.PNL_BOTTOM);
            this.PNL_main.Controls.Add(this.PNL_TOP);
            this.PNL_main.Location = new System.Drawing.Point(3, 3);
            this.PNL_main.Name = "PNL_main";
            this.PNL_main.Size = new System.Drawing.Size(220, 220);
            // 
            // LBL_subheader
            // 
            this.LBL_subheader.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_subheader.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_subheader.Location = new System.Drawing.Point(1, 26);
            this.LBL_subheader.Name = "LBL_subheader";
            this.LBL_subheader.Size = new System.Drawing.Size(218, 43);
            this.LBL_subheader.Text = "Nissan Almera [X-YZ 1234]";
            this.LBL_subheader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_avg_val
            // 
            this.LBL_avg_val.Location = new System.Drawing.Point(3, 147);
            this.LBL_avg_val.Name = "LBL_avg_val";
            this.LBL_avg_val.Size = new System.Drawing.Size(214, 20);
            this.LBL_avg_val.Text = "9,78 L/100km";
            this.LBL_avg_val.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_avg_text
            // 
            this.LBL_avg_text.Location = new System.Drawing.Point(3, 127);
            this.LBL_avg_text.Name = "LBL_avg_text";
            this.LBL_avg_text.Size = new System.Drawing.Size(214, 20);
            this.LBL_avg_text.Text = "Durchschnittsverbrauch";
            this.LBL_avg_text.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_cur_val
            // 
            this.LBL_cur_val.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.LBL_cur_val.Location = new System.Drawing.Point(3, 88);
            this.LBL_cur_val.Name = "LBL_cur_val";
            this.LBL_cur_val.Size = new System.Drawing.Size(214, 20);
            this.LBL_cur_val.Text = "9,78 L/100km";
            this.LBL_cur_val.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_cur_text
            // 
            this.LBL_cur_text.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_cur_text.Location = new System.Drawing.Point(3, 68);
            this.LBL_cur_text.Name = "LBL_cur_text";
            this.LBL_cur_text.Size = new System.Drawing.Size(214, 20);
            this.LBL_cur_text.Text = "aktueller Verbrauch:";
            this.LBL_cur_text.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_header
            // 
            this.LBL_header.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_header.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.LBL_header.Location = new System.Drawing.Point(1, 1);
            this.LBL_header.Name = "LBL_header";
            this.LBL_header.Size = new System.Drawing.Size(218, 25);
            this.LBL_header.Text = "Verbrauchswerte";
            this.LBL_header.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BTN_close
            // 
            this.BTN_close.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.BTN_close.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.BTN_close.Location = new System.Drawing.Point(102, 185);
            this.BTN_close.Name = "BTN_close";
            this.BTN_close.Size = new System.Drawing.Size(115, 32);
            this.BTN_close.TabIndex = 52;
            this.BTN_close.Click += new System.EventHandler(this.BTN_close_Click);
            // 
            // PNL_LEFT
            // 
            this.PNL_LEFT.BackColor = System.Drawing.Color.Black;
            this.PNL_LEFT.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNL_LEFT.Location = new System.Drawing.Point(0, 1);
            this.PNL_LEFT.Name = "PNL_LEFT";
            this.PNL_LEFT.Size = new System.Drawing.Size(1, 218);
            // 
            // PNL_RIGHT
            // 
            this.PNL_RIGHT.BackColor = System.Drawing.Color.Black;
            this.PNL_RIGHT.Dock = System.Windows.Forms.DockStyle.Right;
            this.PNL_RIGHT.Location = new System.Drawing.Point(219, 1);
            this.PNL_RIGHT.Name = "PNL_RIGHT";
            this.PNL_RIGHT.Size = new System.Drawing.Size(1, 218);
            // 
            // PNL_BOTTOM
            // 
            this.PNL_BOTTOM.BackColor = System.Drawing.Color.Black;
            this.PNL_BOTTOM.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_BOTTOM.Location = new System.Drawing.Point(0, 219);
            this.PNL_BOTTOM.Name = "PNL_BOTTOM";
            this.PNL_BOTTOM.Size = new System.Drawing.Size(220, 1);
            // 
            // PNL_TOP
            // 
            this.PNL_TOP.BackColor = System.Drawing.Color.Black;
            this.PNL_TOP.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_TOP.Location = new System.Drawing.Point(0, 0);
            this.PNL_TOP.Name = "PNL_TOP";
            this.PNL_TOP.Size = new System.Drawing.Size(220, 1);
            // 
            // SummaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.PNL_main);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SummaryForm";
            this.Text = "AutoManager";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.SummaryForm_Resize);
            this.PNL_main.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
