namespace AutoManager_WM.Tankassistent
{
    partial class FullRefillDialogForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.LBL_info = new System.Windows.Forms.Label();
            this.PB_bottom = new System.Windows.Forms.PictureBox();
            this.BTN_yes = new AutoManager_WM.Controls.MyButton();
            this.BTN_no = new AutoManager_WM.Controls.MyButton();
            this.PB_top = new System.Windows.Forms.PictureBox();
            this.LBL_header = new System.Windows.Forms.Label();
            this.PNL_sepa_top = new System.Windows.Forms.Panel();
            this.PNL_sepa_bottom = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // LBL_info
            // 
            this.LBL_info.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.LBL_info.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.LBL_info.Location = new System.Drawing.Point(4, 41);
            this.LBL_info.Name = "LBL_info";
            this.LBL_info.Size = new System.Drawing.Size(233, 90);
            this.LBL_info.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PB_bottom
            // 
            this.PB_bottom.BackColor = System.Drawing.Color.White;
            this.PB_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PB_bottom.Location = new System.Drawing.Point(0, 172);
            this.PB_bottom.Name = "PB_bottom";
            this.PB_bottom.Size = new System.Drawing.Size(240, 10);
            // 
            // BTN_yes
            // 
            this.BTN_yes.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BTN_yes.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.BTN_yes.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.BTN_yes.Location = new System.Drawing.Point(4, 134);
            this.BTN_yes.Name = "BTN_yes";
            this.BTN_yes.Size = new System.Drawing.Size(115, 32);
            this.BTN_yes.TabIndex = 51;
            this.BTN_yes.Click += new System.EventHandler(this.BTN_yes_Click);
            // 
            // BTN_no
            // 
            this.BTN_no.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BTN_no.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.BTN_no.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.BTN_no.Location = new System.Drawing.Point(122, 134);
            this.BTN_no.Name = "BTN_no";
            this.BTN_no.Size = new System.Drawing.Size(115, 32);
            this.BTN_no.TabIndex = 50;
            this.BTN_no.Click += new System.EventHandler(this.BTN_no_Click);
            // 
            // PB_top
            // 
            this.PB_top.BackColor = System.Drawing.Color.White;
            this.PB_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.PB_top.Location = new System.Drawing.Point(0, 0);
            this.PB_top.Name = "PB_top";
            this.PB_top.Size = new System.Drawing.Size(240, 10);
            // 
            // LBL_header
            // 
            this.LBL_header.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.LBL_header.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.LBL_header.Location = new System.Drawing.Point(4, 14);
            this.LBL_header.Name = "LBL_header";
            this.LBL_header.Size = new System.Drawing.Size(233, 23);
            this.LBL_header.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PNL_sepa_top
            // 
            this.PNL_sepa_top.BackColor = System.Drawing.Color.Black;
            this.PNL_sepa_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_sepa_top.Location = new System.Drawing.Point(0, 10);
            this.PNL_sepa_top.Name = "PNL_sepa_top";
            this.PNL_sepa_top.Size = new System.Drawing.Size(240, 1);
            // 
            // PNL_sepa_bottom
            // 
            this.PNL_sepa_bottom.BackColor = System.Drawing.Color.Black;
            this.PNL_sepa_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_sepa_bottom.Location = new System.Drawing.Point(0, 171);
            this.PNL_sepa_bottom.Name = "PNL_sepa_bottom";
            this.PNL_sepa_bottom.Size = new System.Drawing.Size(240, 1);
            // 
            // FullRefillDialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.ClientSize = new System.Drawing.Size(240, 182);
            this.Controls.Add(this.PNL_sepa_bottom);
            this.Controls.Add(this.PNL_sepa_top);
            this.Controls.Add(this.LBL_header);
            this.Controls.Add(this.PB_top);
            this.Controls.Add(this.LBL_info);
            this.Controls.Add(this.PB_bottom);
            this.Controls.Add(this.BTN_yes);
            this.Controls.Add(this.BTN_no);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FullRefillDialogForm";
            this.Text = "AutoManager";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FullRefillDialogForm_Load);
            this.Resize += new System.EventHandler(this.FullRefillDialogForm_Resize);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBL_info;
        private AutoManager_WM.Controls.MyButton BTN_yes;
        private AutoManager_WM.Controls.MyButton BTN_no;
        private System.Windows.Forms.PictureBox PB_bottom;
        private System.Windows.Forms.PictureBox PB_top;
        private System.Windows.Forms.Label LBL_header;
        private System.Windows.Forms.Panel PNL_sepa_top;
        private System.Windows.Forms.Panel PNL_sepa_bottom;
    }
}
