/*
 * Shows up to three upcoming costs of the active car by date and up to three by odometer in two
 * list boxes, each line prefixed with the time or distance left. Refresh rebuilds both lists from
 * the car's date and odometer cost queries; Localize sets the label texts and then calls Refresh.
 * On resize the date section takes half of the height below the header, and the odometer section,
 * docked to fill, takes the rest.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;
using MASPware;
using MASPware.Windows.Forms;
using AutoManager_core;

namespace AutoManager_WM.Tabs.Expenses
{
	public class Expenses_Overview_TABPAGE : System.Windows.Forms.UserControl, ITabpage
	{
		private System.Windows.Forms.Panel PNL_center;
        private System.Windows.Forms.Label LBL_appdate;
        private System.Windows.Forms.ListBox LB_odoapps;
        private System.Windows.Forms.ListBox LB_dateapps;
        private System.Windows.Forms.Panel PNL_buffer_right;
        private System.Windows.Forms.Panel PNL_buffer_left;
        private System.Windows.Forms.Panel PNL_buffer_bottom;
        private System.Windows.Forms.Panel PNL_buffer_top;
        private System.Windows.Forms.Label LBL_appodo;
        private System.Windows.Forms.Label LBL_header;
        private System.Windows.Forms.Panel PNL_date_container;
        private System.Windows.Forms.Panel PNL_odo_container;

		private bool isFormatting = false;

		// Designer
		private System.ComponentModel.IContainer components = null;

		#region Constructors & Destructors
		/// <summary>
		/// Localize already ends with Refresh, so the list boxes are filled twice during
		/// construction.
		/// </summary>
		public Expenses_Overview_TABPAGE()
		{
			InitializeComponent();
			Localize();
            this.Refresh();
		}
		#endregion

		#region Tabpage
			
		/// <summary>
		/// Without an active car neither list box is cleared, so both keep what they last showed.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();

			isFormatting = true;

			Cost[] costs;

            if(Config.ActiveCar != null)
			{
                costs = Config.ActiveCar.GetDateCosts(true);

				LB_dateapps.Items.Clear();

				if(costs.Length < 1)
				{
					LB_dateapps.Items.Add("- " + Config.Language.Translate("No upcoming costs") + " -");
				}
				else
				{
					for(int i = 0; i < costs.Length; i++)
					{
						// Only calendar dates are compared, so the time of day is ignored; a cost
						// two days ahead gives next.Days 2 and the prefix "[2 Days]" before the
						// title and short date, while a past date matches no case and leaves the
						// prefix empty.
						TimeSpan next = costs[i].DateTime.Date - System.DateTime.Today;
						string appDate = "";

						if(next.Days == 0)
							appDate = "["+ Config.Language.Translate("Today")+"]";

						if(next.Days == 1)
							appDate = "[1 "+ Config.Language.Translate("Day")+"]";

						if(next.Days > 1)
							appDate = "[" + next.Days + " " + Config.Language.Translate("Days") + "]";

						LB_dateapps.Items.Add(appDate + " " + costs[i].Title + " (" + costs[i].DateTime.ToShortDateString() + ")");

						// Breaking after index 2 lists at most three costs, in the order the car
						// returns them.
						if(i == 2) break;	// just enum three entries at max
					}
				}

                costs = Config.ActiveCar.GetOdometerCosts(true);

				LB_odoapps.Items.Clear();

				if(costs.Length < 1)
				{
                    LB_odoapps.Items.Add("- " + Config.Language.Translate("No upcoming costs") + " -");
				}
				else
				{
					for(int i = 0; i < costs.Length; i++)
					{
                        // The distance left is the cost's odometer minus the current reading,
                        // shown as a plain number: 15000 and 12500 give 2500 before the unit's
                        // short string, and a reading already passed gives a negative number.
                        double next = costs[i].Odometer - Config.ActiveCar.CurrentOdometer;
                        string appOdo = "[" + next + " " + Car.ToShortOdometerUnitString(Config.ActiveCar.Unit) + "]";

						LB_odoapps.Items.Add(appOdo + " " + costs[i].Title + " (" + Car.OdometerToString(costs[i].Odometer, Config.ActiveCar.Unit) + ")");

						if(i == 2) break;	// just enum three entries at max
					}
				}
			}
			isFormatting = false;
		}

		public void Localize()
		{
            this.LBL_header.Text = Config.Language.Translate("Upcoming costs");
            this.LBL_appdate.Text = Config.Language.Translate("Costs by date");
            this.LBL_appodo.Text = Config.Language.Translate("Costs by odometer");
			this.Refresh();
		}

		private void CB_category_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!isFormatting)
				this.Refresh();
		}

		#endregion

		#region Scrolling

		private void Expenses_Overview_TABPAGE_Resize(object sender, System.EventArgs e)
		{	
			// Integer division halves the space left: 264 minus 5, 5 and 16 leaves 238, so the
			// date section gets 119 pixels.
			this.PNL_date_container.Height = (this.Height 
				- this.PNL_buffer_top.Height 
				- this.PNL_buffer_bottom.Height
				- this.LBL_header.Height
				)/2;
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Only the designer container is disposed here; base.Dispose handles the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.PNL_center = new System.Windows.Forms.Panel();
            this.PNL_odo_container = new System.Windows.Forms.Panel();
            this.LB_odoapps = new System.Windows.Forms.ListBox();
            this.LBL_appodo = new System.Windows.Forms.Label();
            this.PNL_date_container = new System.Windows.Forms.Panel();
            this.LB_dateapps = new System.Windows.Forms.ListBox();
            this.LBL_appdate = new System.Windows.Forms.Label();
            this.LBL_header = new System.Windows.Forms.Label();
            this.PNL_buffer_right = new System.Windows.Forms.Panel();
            this.PNL_buffer_left = new System.Windows.Forms.Panel();
            this.PNL_buffer_bottom = new System.Windows.Forms.Panel();
            this.PNL_buffer_top = new System.Windows.Forms.Panel();
            this.PNL_center.SuspendLayout();
            this.PNL_odo_container.SuspendLayout();
            this.PNL_date_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_center
            // 
            this.PNL_center.AutoScroll = true;
            this.PNL_center.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
            this.PNL_center.Controls.Add(this.PNL_odo_container);
            this.PNL_center.Controls.Add(this.PNL_date_container);
            this.PNL_center.Controls.Add(this.LBL_header);
            this.PNL_center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_center.Location = new System.Drawing.Point(5, 5);
            this.PNL_center.Name = "PNL_center";
            this.PNL_center.Size = new System.Drawing.Size(242, 254);
            // 
            // PNL_odo_container
            // 
            this.PNL_odo_container.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
            this.PNL_odo_container.Controls.Add(this.LB_odoapps);
            this.PNL_odo_container.Controls.Add(this.LBL_appodo);
            this.PNL_odo_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_odo_container.Location = new System.Drawing.Point(0, 133);
            this.PNL_odo_container.Name = "PNL_odo_container";
            this.PNL_odo_container.Size = new System.Drawing.Size(242, 121);
            // 
            // LB_odoapps
            // 
            this.LB_odoapps.BackColor = System.Drawing.Color.White;
            this.LB_odoapps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LB_odoapps.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.LB_odoapps.ForeColor = System.Drawing.Color.Black;
            this.LB_odoapps.Location = new System.Drawing.Point(0, 13);
            this.LB_odoapps.Name = "LB_odoapps";
            this.LB_odoapps.Size = new System.Drawing.Size(242, 98);
            this.LB_odoapps.TabIndex = 12;
            // 
            // LBL_appodo
            // 
            this.LBL_appodo.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_appodo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_appodo.Location = new System.Drawing.Point(0, 0);
            this.LBL_appodo.Name = "LBL_appodo";
            this.LBL_appodo.Size = new System.Drawing.Size(242, 13);
            this.LBL_appodo.Text = "Appointments by odometer";
            this.LBL_appodo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PNL_date_container
            // 
            this.PNL_date_container.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
            this.PNL_date_container.Controls.Add(this.LB_dateapps);
            this.PNL_date_container.Controls.Add(this.LBL_appdate);
            this.PNL_date_container.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_date_container.Location = new System.Drawing.Point(0, 16);
            this.PNL_date_container.Name = "PNL_date_container";
            this.PNL_date_container.Size = new System.Drawing.Size(242, 117);
            // 
            // LB_dateapps
            // 
            this.LB_dateapps.BackColor = System.Drawing.Color.White;
            this.LB_dateapps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LB_dateapps.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.LB_dateapps.ForeColor = System.Drawing.Color.Black;
            this.LB_dateapps.Location = new System.Drawing.Point(0, 13);
            this.LB_dateapps.Name = "LB_dateapps";
            this.LB_dateapps.Size = new System.Drawing.Size(242, 98);
            this.LB_dateapps.TabIndex = 11;
            // 
            // LBL_appdate
            // 
            this.LBL_appdate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
            this.LBL_appdate.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_appdate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_appdate.Location = new System.Drawing.Point(0, 0);
            this.LBL_appdate.Name = "LBL_appdate";
            this.LBL_appdate.Size = new System.Drawing.Size(242, 13);
            this.LBL_appdate.Text = "Appointments by date";
            this.LBL_appdate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_header
            // 
            this.LBL_header.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_header.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_header.Location = new System.Drawing.Point(0, 0);
            this.LBL_header.Name = "LBL_header";
            this.LBL_header.Size = new System.Drawing.Size(242, 16);
            this.LBL_header.Text = "Upcoming appointments";
            // 
            // PNL_buffer_right
            // 
            this.PNL_buffer_right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
            this.PNL_buffer_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.PNL_buffer_right.Location = new System.Drawing.Point(247, 5);
            this.PNL_buffer_right.Name = "PNL_buffer_right";
            this.PNL_buffer_right.Size = new System.Drawing.Size(5, 254);
            // 
            // PNL_buffer_left
            // 
            this.PNL_buffer_left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
            this.PNL_buffer_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNL_buffer_left.Location = new System.Drawing.Point(0, 5);
            this.PNL_buffer_left.Name = "PNL_buffer_left";
            this.PNL_buffer_left.Size = new System.Drawing.Size(5, 254);
            // 
            // PNL_buffer_bottom
            // 
            this.PNL_buffer_bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
            this.PNL_buffer_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_buffer_bottom.Location = new System.Drawing.Point(0, 259);
            this.PNL_buffer_bottom.Name = "PNL_buffer_bottom";
            this.PNL_buffer_bottom.Size = new System.Drawing.Size(252, 5);
            // 
            // PNL_buffer_top
            // 
            this.PNL_buffer_top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
            this.PNL_buffer_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_buffer_top.Location = new System.Drawing.Point(0, 0);
            this.PNL_buffer_top.Name = "PNL_buffer_top";
            this.PNL_buffer_top.Size = new System.Drawing.Size(252, 5);
            // 
            // Expenses_Overview_TABPAGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
            this.Controls.Add(this.PNL_center);
            this.Controls.Add(this.PNL_buffer_left);
            this.Controls.Add(this.PNL_buffer_right);
            this.Controls.Add(this.PNL_buffer_top);
            this.Controls.Add(this.PNL_buffer_bottom);
            this.Name = "Expenses_Overview_TABPAGE";
            this.Size = new System.Drawing.Size(252, 264);
            this.Resize += new System.EventHandler(this.Expenses_Overview_TABPAGE_Resize);
            this.PNL_center.ResumeLayout(false);
            this.PNL_odo_container.ResumeLayout(false);
            this.PNL_date_container.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
