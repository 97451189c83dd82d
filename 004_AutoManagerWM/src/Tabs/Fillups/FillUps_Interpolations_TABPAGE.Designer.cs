namespace AutoManager_WM.Tabs.Fillups
{
    partial class Fillups_Interpolations_TABPAGE
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.PNL_main = new System.Windows.Forms.Panel();
            this.GRB_interpolations = new OpenNETCF.Windows.Forms.GroupBox();
            this.LBL_year = new System.Windows.Forms.Label();
            this.GRB_averages = new OpenNETCF.Windows.Forms.GroupBox();
            this.LBL_averagecostsperrouteunit = new System.Windows.Forms.Label();
            this.LBL_avgcostsperfillunit = new System.Windows.Forms.Label();
            this.LBL_month = new System.Windows.Forms.Label();
            this.LBL_header = new System.Windows.Forms.Label();
            this.PNL_main.SuspendLayout();
            this.GRB_interpolations.SuspendLayout();
            this.GRB_averages.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 5);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 191);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 5);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(5, 186);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(235, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(5, 186);
            // 
            // PNL_main
            // 
            this.PNL_main.AutoScroll = true;
            this.PNL_main.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.PNL_main.Controls.Add(this.GRB_interpolations);
            this.PNL_main.Controls.Add(this.GRB_averages);
            this.PNL_main.Controls.Add(this.LBL_header);
            this.PNL_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_main.Location = new System.Drawing.Point(5, 5);
            this.PNL_main.Name = "PNL_main";
            this.PNL_main.Size = new System.Drawing.Size(230, 186);
            // 
            // GRB_interpolations
            // 
            this.GRB_interpolations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GRB_interpolations.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.GRB_interpolations.Controls.Add(this.LBL_year);
            this.GRB_interpolations.ForeColor = System.Drawing.Color.Black;
            this.GRB_interpolations.Location = new System.Drawing.Point(7, 22);
            this.GRB_interpolations.Name = "GRB_interpolations";
            this.GRB_interpolations.Size = new System.Drawing.Size(218, 38);
            this.GRB_interpolations.TabIndex = 0;
            // 
            // LBL_year
            // 
            this.LBL_year.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_year.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_year.Location = new System.Drawing.Point(3, 17);
            this.LBL_year.Name = "LBL_year";
            this.LBL_year.Size = new System.Drawing.Size(212, 20);
            this.LBL_year.Text = "17";
            // 
            // GRB_averages
            // 
            this.GRB_averages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GRB_averages.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.GRB_averages.Controls.Add(this.LBL_averagecostsperrouteunit);
            this.GRB_averages.Controls.Add(this.LBL_avgcostsperfillunit);
            this.GRB_averages.Controls.Add(this.LBL_month);
            this.GRB_averages.ForeColor = System.Drawing.Color.Black;
            this.GRB_averages.Location = new System.Drawing.Point(7, 66);
            this.GRB_averages.Name = "GRB_averages";
            this.GRB_averages.Size = new System.Drawing.Size(218, 81);
            this.GRB_averages.TabIndex = 1;
            // 
            // LBL_averagecostsperrouteunit
            // 
            this.LBL_averagecostsperrouteunit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_averagecostsperrouteunit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_averagecostsperrouteunit.Location = new System.Drawing.Point(3, 37);
            this.LBL_averagecostsperrouteunit.Name = "LBL_averagecostsperrouteunit";
            this.LBL_averagecostsperrouteunit.Size = new System.Drawing.Size(212, 20);
            this.LBL_averagecostsperrouteunit.Text = "0,13 EUR pro Kilometer";
            // 
            // LBL_avgcostsperfillunit
            // 
            this.LBL_avgcostsperfillunit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_avgcostsperfillunit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_avgcostsperfillunit.Location = new System.Drawing.Point(3, 17);
            this.LBL_avgcostsperfillunit.Name = "LBL_avgcostsperfillunit";
            this.LBL_avgcostsperfillunit.Size = new System.Drawing.Size(212, 20);
            this.LBL_avgcostsperfillunit.Text = "1,32 EUR pro Liter";
            // 
            // LBL_month
            // 
            this.LBL_month.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_month.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_month.Location = new System.Drawing.Point(3, 57);
            this.LBL_month.Name = "LBL_month";
            this.LBL_month.Size = new System.Drawing.Size(212, 20);
            this.LBL_month.Text = "17";
            // 
            // LBL_header
            // 
            this.LBL_header.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_header.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_header.Location = new System.Drawing.Point(0, 0);
            this.LBL_header.Name = "LBL_header";
            this.LBL_header.Size = new System.Drawing.Size(230, 21);
            this.LBL_header.Text = "More calculations";
            this.LBL_header.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Fillups_Interpolations_TABPAGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.Controls.Add(this.PNL_main);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "Fillups_Interpolations_TABPAGE";
            this.Size = new System.Drawing.Size(240, 196);
            this.PNL_main.ResumeLayout(false);
            this.GRB_interpolations.ResumeLayout(false);
            this.GRB_averages.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel PNL_main;
        private OpenNETCF.Windows.Forms.GroupBox GRB_interpolations;
        private System.Windows.Forms.Label LBL_year;
        private OpenNETCF.Windows.Forms.GroupBox GRB_averages;
        private System.Windows.Forms.Label LBL_averagecostsperrouteunit;
        private System.Windows.Forms.Label LBL_avgcostsperfillunit;
        private System.Windows.Forms.Label LBL_month;
        private System.Windows.Forms.Label LBL_header;
    }
}
