/*
 * A white, bordered input control for a money amount, with a header, a numeric box beside a
 * currency label, and a subheader. The amount comes out as a two-decimal Value, or as a Money
 * built from Value and the currency looked up by id.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AutoManager_core;
using MASPware.Windows.Forms;

namespace AutoManager_WM.Controls
{
	public class MoneySelector_CTRL : System.Windows.Forms.UserControl
	{
		private NumericTextBox NTB_value;
		private System.Windows.Forms.Label LBL_subheader;
		private System.Windows.Forms.Label LBL_header;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label LBL_cur;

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.NTB_value = new NumericTextBox();
			this.LBL_subheader = new System.Windows.Forms.Label();
			this.LBL_header = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.LBL_cur = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// NTB_value
			// 
			this.NTB_value.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.NTB_value.Font = new System.Drawing.Font("Courier New", 13F, System.Drawing.FontStyle.Bold);
			this.NTB_value.Location = new System.Drawing.Point(0, 0);
			this.NTB_value.Name = "NTB_value";
			this.NTB_value.Size = new System.Drawing.Size(84, 29);
			this.NTB_value.TabIndex = 3;
			this.NTB_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LBL_subheader
			// 
			this.LBL_subheader.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.LBL_subheader.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LBL_subheader.Location = new System.Drawing.Point(0, 49);
			this.LBL_subheader.Name = "LBL_subheader";
			this.LBL_subheader.Size = new System.Drawing.Size(140, 16);
			this.LBL_subheader.Text = "label1";
			// 
			// LBL_header
			// 
			this.LBL_header.Dock = System.Windows.Forms.DockStyle.Top;
			this.LBL_header.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.LBL_header.Location = new System.Drawing.Point(0, 0);
			this.LBL_header.Name = "LBL_header";
			this.LBL_header.Size = new System.Drawing.Size(140, 20);
			this.LBL_header.Text = "label1";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.LBL_cur);
			this.panel1.Controls.Add(this.NTB_value);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 20);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(140, 29);
			// 
			// LBL_cur
			// 
			this.LBL_cur.Dock = System.Windows.Forms.DockStyle.Right;
			this.LBL_cur.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.LBL_cur.Location = new System.Drawing.Point(90, 0);
			this.LBL_cur.Name = "LBL_cur";
			this.LBL_cur.Size = new System.Drawing.Size(50, 29);
			this.LBL_cur.Text = "EUR";
			// 
			// MoneySelector_CTRL
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.LBL_subheader);
			this.Controls.Add(this.LBL_header);
			this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
			this.Name = "MoneySelector_CTRL";
			this.Size = new System.Drawing.Size(140, 65);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// This id feeds both the Currency lookup and the currency label text.
		/// </summary>
		private int currency_id = 0;

		public MoneySelector_CTRL()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Reset the labels
			LBL_header.Text = "";
			LBL_subheader.Text = "";

			Reformat();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			using (SolidBrush brush = new SolidBrush(BackColor)) e.Graphics.FillRectangle(brush, ClientRectangle);
			// The size is reduced by one because DrawRectangle reaches x+width; at 140x65 the
			// border ends at 139,64.
			using (Pen pen = new Pen(ForeColor)) e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1));
		}

		public string Header
		{
			set { LBL_header.Text = value; }
		}

		public string SubHeader
		{
			set { LBL_subheader.Text = value; }
		}

		public decimal Value
		{
			get { return NTB_value.DecimalValue; }
			// Uses banker's rounding, so 12.345 is stored as 12.34.
			set { NTB_value.DecimalValue = Math.Round(value, 2); }
		}

		public Currency Currency
		{
			get
			{
				return Data.GetCurrency(currency_id);
			}
		}

		public AutoManager_core.Money Money
		{
			get
			{
				// The amount is always made non-negative, so -5.50 becomes 5.5.
				return new Money(Math.Abs((double)Value), Currency);
			}
			set
			{
				Value = Math.Abs((decimal)value.Value);
			}
		}

		private void Reformat()
		{
			try
			{
				// A failed lookup is swallowed, so the label keeps its designer text "EUR".
				LBL_cur.Text = Data.GetCurrency(currency_id).ShortName;
			}
			catch (Exception)
			{
			}
		}
	}
}
