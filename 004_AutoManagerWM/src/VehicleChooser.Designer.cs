using System.Windows.Forms;

namespace AutoManager_WM
{
    partial class VehicleChooser
    {
        private System.Windows.Forms.Panel PNL_main;
        private System.Windows.Forms.Label LBL_carname;
        private System.Windows.Forms.Button BTN_ok;
        private System.Windows.Forms.Button BTN_next;
        private System.Windows.Forms.Button BTN_previous;
        private System.Windows.Forms.Label LBL_sign;
        private System.Windows.Forms.Panel PNL_right;
        private System.Windows.Forms.Panel PNL_left;
        private System.Windows.Forms.Panel PNL_bottom;
        private System.Windows.Forms.Panel PNL_top;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;

        private System.ComponentModel.IContainer components = null;

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PNL_main = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BTN_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PNL_bottom = new System.Windows.Forms.Panel();
            this.PNL_top = new System.Windows.Forms.Panel();
            this.PNL_right = new System.Windows.Forms.Panel();
            this.PNL_left = new System.Windows.Forms.Panel();
            this.BTN_next = new System.Windows.Forms.Button();
            this.BTN_previous = new System.Windows.Forms.Button();
            this.LBL_sign = new System.Windows.Forms.Label();
            this.LBL_carname = new System.Windows.Forms.Label();
            this.PNL_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_main
            // 
            this.PNL_main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.PNL_main.Controls.Add(this.panel2);
            this.PNL_main.Controls.Add(this.BTN_ok);
            this.PNL_main.Controls.Add(this.panel1);
            this.PNL_main.Controls.Add(this.PNL_bottom);
            this.PNL_main.Controls.Add(this.PNL_top);
            this.PNL_main.Controls.Add(this.PNL_right);
            this.PNL_main.Controls.Add(this.PNL_left);
            this.PNL_main.Controls.Add(this.BTN_next);
            this.PNL_main.Controls.Add(this.BTN_previous);
            this.PNL_main.Controls.Add(this.LBL_sign);
            this.PNL_main.Controls.Add(this.LBL_carname);
            this.PNL_main.Location = new System.Drawing.Point(0, 0);
            this.PNL_main.Name = "PNL_main";
            this.PNL_main.Size = new System.Drawing.Size(200, 175);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(198, 1);
            // 
            // BTN_ok
            // 
            this.BTN_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(100)))), ((int)(((byte)(50)))));
            this.BTN_ok.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.BTN_ok.Location = new System.Drawing.Point(82, 136);
            this.BTN_ok.Name = "BTN_ok";
            this.BTN_ok.Size = new System.Drawing.Size(115, 35);
            this.BTN_ok.TabIndex = 0;
            this.BTN_ok.Text = "Ok";
            this.BTN_ok.Click += new System.EventHandler(this.BTN_ok_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(1, 173);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(198, 1);
            // 
            // PNL_bottom
            // 
            this.PNL_bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.PNL_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_bottom.Location = new System.Drawing.Point(1, 174);
            this.PNL_bottom.Name = "PNL_bottom";
            this.PNL_bottom.Size = new System.Drawing.Size(198, 1);
            // 
            // PNL_top
            // 
            this.PNL_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.PNL_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_top.Location = new System.Drawing.Point(1, 0);
            this.PNL_top.Name = "PNL_top";
            this.PNL_top.Size = new System.Drawing.Size(198, 1);
            // 
            // PNL_right
            // 
            this.PNL_right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.PNL_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.PNL_right.Location = new System.Drawing.Point(199, 0);
            this.PNL_right.Name = "PNL_right";
            this.PNL_right.Size = new System.Drawing.Size(1, 175);
            // 
            // PNL_left
            // 
            this.PNL_left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.PNL_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNL_left.Location = new System.Drawing.Point(0, 0);
            this.PNL_left.Name = "PNL_left";
            this.PNL_left.Size = new System.Drawing.Size(1, 175);
            // 
            // BTN_next
            // 
            this.BTN_next.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
            this.BTN_next.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.BTN_next.Location = new System.Drawing.Point(3, 90);
            this.BTN_next.Name = "BTN_next";
            this.BTN_next.Size = new System.Drawing.Size(194, 40);
            this.BTN_next.TabIndex = 5;
            this.BTN_next.Text = "Next";
            this.BTN_next.Click += new System.EventHandler(this.BTN_next_Click);
            // 
            // BTN_previous
            // 
            this.BTN_previous.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
            this.BTN_previous.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.BTN_previous.Location = new System.Drawing.Point(3, 4);
            this.BTN_previous.Name = "BTN_previous";
            this.BTN_previous.Size = new System.Drawing.Size(194, 40);
            this.BTN_previous.TabIndex = 4;
            this.BTN_previous.Text = "Previous";
            this.BTN_previous.Click += new System.EventHandler(this.BTN_previous_Click);
            // 
            // LBL_sign
            // 
            this.LBL_sign.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.LBL_sign.Location = new System.Drawing.Point(3, 67);
            this.LBL_sign.Name = "LBL_sign";
            this.LBL_sign.Size = new System.Drawing.Size(194, 20);
            this.LBL_sign.Text = "-";
            // 
            // LBL_carname
            // 
            this.LBL_carname.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.LBL_carname.Location = new System.Drawing.Point(3, 47);
            this.LBL_carname.Name = "LBL_carname";
            this.LBL_carname.Size = new System.Drawing.Size(194, 20);
            this.LBL_carname.Text = "-";
            // 
            // VehicleChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.PNL_main);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "VehicleChooser";
            this.Text = "AutoManager";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.VehicleChooser_Load);
            this.Resize += new System.EventHandler(this.VehicleChooser_Resize);
            this.PNL_main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
