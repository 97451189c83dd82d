namespace AutoManager_WM.Tabs.Appointments
{
    partial class Appointments_Overview_TABPAGE
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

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
            this.PNL_center.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.PNL_center.Controls.Add(this.PNL_odo_container);
            this.PNL_center.Controls.Add(this.PNL_date_container);
            this.PNL_center.Controls.Add(this.LBL_header);
            this.PNL_center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_center.Location = new System.Drawing.Point(5, 5);
            this.PNL_center.Name = "PNL_center";
            this.PNL_center.Size = new System.Drawing.Size(358, 286);
            // 
            // PNL_odo_container
            // 
            this.PNL_odo_container.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.PNL_odo_container.Controls.Add(this.LB_odoapps);
            this.PNL_odo_container.Controls.Add(this.LBL_appodo);
            this.PNL_odo_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_odo_container.Location = new System.Drawing.Point(0, 88);
            this.PNL_odo_container.Name = "PNL_odo_container";
            this.PNL_odo_container.Size = new System.Drawing.Size(358, 198);
            // 
            // LB_odoapps
            // 
            this.LB_odoapps.BackColor = System.Drawing.Color.White;
            this.LB_odoapps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LB_odoapps.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.LB_odoapps.ForeColor = System.Drawing.Color.Black;
            this.LB_odoapps.Location = new System.Drawing.Point(0, 13);
            this.LB_odoapps.Name = "LB_odoapps";
            this.LB_odoapps.Size = new System.Drawing.Size(358, 178);
            this.LB_odoapps.TabIndex = 12;
            // 
            // LBL_appodo
            // 
            this.LBL_appodo.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_appodo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_appodo.Location = new System.Drawing.Point(0, 0);
            this.LBL_appodo.Name = "LBL_appodo";
            this.LBL_appodo.Size = new System.Drawing.Size(358, 13);
            this.LBL_appodo.Text = "Appointments by odometer";
            this.LBL_appodo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PNL_date_container
            // 
            this.PNL_date_container.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.PNL_date_container.Controls.Add(this.LB_dateapps);
            this.PNL_date_container.Controls.Add(this.LBL_appdate);
            this.PNL_date_container.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_date_container.Location = new System.Drawing.Point(0, 16);
            this.PNL_date_container.Name = "PNL_date_container";
            this.PNL_date_container.Size = new System.Drawing.Size(358, 72);
            // 
            // LB_dateapps
            // 
            this.LB_dateapps.BackColor = System.Drawing.Color.White;
            this.LB_dateapps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LB_dateapps.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.LB_dateapps.ForeColor = System.Drawing.Color.Black;
            this.LB_dateapps.Location = new System.Drawing.Point(0, 13);
            this.LB_dateapps.Name = "LB_dateapps";
            this.LB_dateapps.Size = new System.Drawing.Size(358, 50);
            this.LB_dateapps.TabIndex = 11;
            // 
            // LBL_appdate
            // 
            this.LBL_appdate.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_appdate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_appdate.Location = new System.Drawing.Point(0, 0);
            this.LBL_appdate.Name = "LBL_appdate";
            this.LBL_appdate.Size = new System.Drawing.Size(358, 13);
            this.LBL_appdate.Text = "Appointments by date";
            this.LBL_appdate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_header
            // 
            this.LBL_header.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_header.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_header.Location = new System.Drawing.Point(0, 0);
            this.LBL_header.Name = "LBL_header";
            this.LBL_header.Size = new System.Drawing.Size(358, 16);
            this.LBL_header.Text = "Upcoming appointments";
            // 
            // PNL_buffer_right
            // 
            this.PNL_buffer_right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.PNL_buffer_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.PNL_buffer_right.Location = new System.Drawing.Point(363, 5);
            this.PNL_buffer_right.Name = "PNL_buffer_right";
            this.PNL_buffer_right.Size = new System.Drawing.Size(5, 286);
            // 
            // PNL_buffer_left
            // 
            this.PNL_buffer_left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.PNL_buffer_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNL_buffer_left.Location = new System.Drawing.Point(0, 5);
            this.PNL_buffer_left.Name = "PNL_buffer_left";
            this.PNL_buffer_left.Size = new System.Drawing.Size(5, 286);
            // 
            // PNL_buffer_bottom
            // 
            this.PNL_buffer_bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.PNL_buffer_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_buffer_bottom.Location = new System.Drawing.Point(0, 291);
            this.PNL_buffer_bottom.Name = "PNL_buffer_bottom";
            this.PNL_buffer_bottom.Size = new System.Drawing.Size(368, 5);
            // 
            // PNL_buffer_top
            // 
            this.PNL_buffer_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.PNL_buffer_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_buffer_top.Location = new System.Drawing.Point(0, 0);
            this.PNL_buffer_top.Name = "PNL_buffer_top";
            this.PNL_buffer_top.Size = new System.Drawing.Size(368, 5);
            // 
            // Appointments_Overview_TABPAGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.Controls.Add(this.PNL_center);
            this.Controls.Add(this.PNL_buffer_left);
            this.Controls.Add(this.PNL_buffer_right);
            this.Controls.Add(this.PNL_buffer_top);
            this.Controls.Add(this.PNL_buffer_bottom);
            this.Name = "Appointments_Overview_TABPAGE";
            this.Size = new System.Drawing.Size(368, 296);
            this.Resize += new System.EventHandler(this.Appointments_Overview_TABPAGE_Resize);
            this.PNL_center.ResumeLayout(false);
            this.PNL_odo_container.ResumeLayout(false);
            this.PNL_date_container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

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
        private System.Windows.Forms.Panel PNL_odo_container;
        private System.Windows.Forms.Panel PNL_date_container;
    }
}
