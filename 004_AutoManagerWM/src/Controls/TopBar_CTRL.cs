/*
 * A header strip for the application's forms: a docked DialogHeader holding the title, a small
 * grey right-aligned label under it and a one-pixel black line below that. The three parts are 26,
 * 13 and 1 pixels high, which fills the 40-pixel control. Header reads and writes the DialogHeader
 * text, and CarString writes the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AutoManager_WM.Controls
{
	/// <summary>
	/// Summary description for TopBar_CTRL.
	/// </summary>
	public class TopBar_CTRL : System.Windows.Forms.UserControl
	{
		private MASPware.Windows.Forms.DialogHeader DH;
		private System.Windows.Forms.Label LBL_car;
		private System.Windows.Forms.Panel PNL_sepa;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TopBar_CTRL()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
 
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Window control code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.DH = new MASPware.Windows.Forms.DialogHeader();
			this.LBL_car = new System.Windows.Forms.Label();
			this.PNL_sepa = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// DH
			// 
			this.DH.Dock = System.Windows.Forms.DockStyle.Top;
			this.DH.Location = new System.Drawing.Point(0, 0);
			this.DH.Name = "DH";
			this.DH.Size = new System.Drawing.Size(240, 26);
			this.DH.TabIndex = 4;
			// 
			// LBL_car
			// 
			this.LBL_car.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.LBL_car.Dock = System.Windows.Forms.DockStyle.Top;
			this.LBL_car.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.LBL_car.ForeColor = System.Drawing.Color.Black;
			this.LBL_car.Location = new System.Drawing.Point(0, 26);
			this.LBL_car.Name = "LBL_car";
			this.LBL_car.Size = new System.Drawing.Size(240, 13);
			this.LBL_car.Text = "VEHICLE";
			this.LBL_car.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// PNL_sepa
			// 
			this.PNL_sepa.BackColor = System.Drawing.Color.Black;
			this.PNL_sepa.Dock = System.Windows.Forms.DockStyle.Top;
			this.PNL_sepa.Location = new System.Drawing.Point(0, 39);
			this.PNL_sepa.Name = "PNL_sepa";
			this.PNL_sepa.Size = new System.Drawing.Size(240, 1);
			// 
			// TopBar_CTRL
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.PNL_sepa);
			this.Controls.Add(this.LBL_car);
			this.Controls.Add(this.DH);
			this.Name = "TopBar_CTRL";
			this.Size = new System.Drawing.Size(240, 40);
			this.ResumeLayout(false);
		}
		#endregion
		#region properties
		public string Header
		{
			get
			{
				return DH.Text;
			}
			set
			{
				DH.Text = value;
			}
		}

		/// <summary>
		/// Write-only. It replaces the designer text "VEHICLE"; FilterManagerForm fills it with
		/// ActiveCar.ToString() or with a translated caption for global filter settings.
		/// </summary>
		public string CarString
		{
			set
			{
				LBL_car.Text=value;
			}
		}
		#endregion
	}
}
