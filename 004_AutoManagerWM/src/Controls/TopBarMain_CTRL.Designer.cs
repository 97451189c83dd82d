using System.Windows.Forms;

namespace AutoManager_WM.Controls
{
    public partial class TopBarMain_CTRL : System.Windows.Forms.UserControl
    {

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LBL_vehicle = new System.Windows.Forms.Label();
            this.LBL_filter = new System.Windows.Forms.Label();
            this.PB = new System.Windows.Forms.PictureBox();
            this.PNL_topbuffer = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // LBL_vehicle
            // 
            this.LBL_vehicle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LBL_vehicle.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_vehicle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.LBL_vehicle.ForeColor = System.Drawing.Color.White;
            this.LBL_vehicle.Location = new System.Drawing.Point(0, 11);
            this.LBL_vehicle.Name = "LBL_vehicle";
            this.LBL_vehicle.Size = new System.Drawing.Size(264, 13);
            this.LBL_vehicle.Text = "VEHICLE";
            this.LBL_vehicle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_filter
            // 
            this.LBL_filter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LBL_filter.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_filter.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.LBL_filter.ForeColor = System.Drawing.Color.White;
            this.LBL_filter.Location = new System.Drawing.Point(0, 24);
            this.LBL_filter.Name = "LBL_filter";
            this.LBL_filter.Size = new System.Drawing.Size(264, 11);
            this.LBL_filter.Text = "FILTER SETTINGS";
            this.LBL_filter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PB
            // 
            this.PB.Dock = System.Windows.Forms.DockStyle.Top;
            this.PB.Location = new System.Drawing.Point(0, 0);
            this.PB.Name = "PB";
            this.PB.Size = new System.Drawing.Size(264, 10);
            this.PB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // PNL_topbuffer
            // 
            this.PNL_topbuffer.BackColor = System.Drawing.Color.Black;
            this.PNL_topbuffer.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_topbuffer.Location = new System.Drawing.Point(0, 10);
            this.PNL_topbuffer.Name = "PNL_topbuffer";
            this.PNL_topbuffer.Size = new System.Drawing.Size(264, 1);
            // 
            // TopBarMain_CTRL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.LBL_filter);
            this.Controls.Add(this.LBL_vehicle);
            this.Controls.Add(this.PNL_topbuffer);
            this.Controls.Add(this.PB);
            this.Name = "TopBarMain_CTRL";
            this.Size = new System.Drawing.Size(264, 40);
            this.ResumeLayout(false);
        }
    }
}
