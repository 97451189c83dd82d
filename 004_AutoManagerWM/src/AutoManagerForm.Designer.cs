namespace AutoManager_WM
{
    partial class AutoManagerForm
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
            this.moduleAnnouncer = new MASPware.Windows.Forms.ModuleAnnouncer();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.TBCV = new AutoManager_WM.Controls.TopBarMain_CTRL();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.SuspendLayout();
            // 
            // moduleAnnouncer
            // 
            this.moduleAnnouncer.Location = new System.Drawing.Point(0, 0);
            this.moduleAnnouncer.Name = "moduleAnnouncer";
            this.moduleAnnouncer.Size = new System.Drawing.Size(150, 150);
            this.moduleAnnouncer.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // TBCV
            // 
            this.TBCV.Dock = System.Windows.Forms.DockStyle.Top;
            this.TBCV.Location = new System.Drawing.Point(0, 0);
            this.TBCV.Name = "TBCV";
            this.TBCV.Size = new System.Drawing.Size(240, 40);
            this.TBCV.TabIndex = 5;
            this.TBCV.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TBCV_MouseDown);
            // 
            // AutoManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.TBCV);
            this.Location = new System.Drawing.Point(0, 0);
            this.Menu = this.mainMenu1;
            this.Name = "AutoManagerForm";
            this.Text = "AutoManager";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AutoManagerForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AutoManagerForm_Closing);
            this.ResumeLayout(false);

        }

        private AutoManager_WM.Controls.TopBarMain_CTRL TBCV;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.MainMenu mainMenu1;
        private AutoManager_WM.Tabs.Summary.Summary_TAB summary_TAB;
        private AutoManager_WM.Tabs.Fillups.Fillups_TAB fillups_TAB;
        private AutoManager_WM.Tabs.Expenses.Expenses_TAB expenses_TAB;
        private AutoManager_WM.Tabs.Appointments.Appointments_TAB appointments_TAB;
        private AutoManager_WM.Tabs.Logbook.Logbook_TAB logbook_TAB;
        private AutoManager_WM.Tabs.Checklist.Checklist_TAB checklist_TAB;
    }
}
