namespace AutoManager_W
{
    partial class AutoManagerForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_load = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.PNL_top = new System.Windows.Forms.Panel();
            this.LBL_viewmodule = new System.Windows.Forms.Label();
            this.COB_viewmodule = new System.Windows.Forms.ComboBox();
            this.LBL_vehicleselector = new System.Windows.Forms.Label();
            this.COB_vehicle = new System.Windows.Forms.ComboBox();
            this.fillups_Summary_TABPAGE1 = new AutoManager_WM.Tabs.Fillups.Fillups_Summary_TABPAGE();
            this.fillups_GraphicalViewer_TABPAGE1 = new AutoManager_WM.Tabs.Fillups.Fillups_GraphicalViewer_TABPAGE();
            this.fillups_ListViewer_TABPAGE1 = new AutoManager_WM.Tabs.Fillups.Fillups_ListViewer_TABPAGE();
            this.menuStrip1.SuspendLayout();
            this.PNL_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(517, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_load});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.fileToolStripMenuItem.Text = "Data";
            // 
            // mi_load
            // 
            this.mi_load.Name = "mi_load";
            this.mi_load.Size = new System.Drawing.Size(152, 22);
            this.mi_load.Text = "Load from file";
            this.mi_load.Click += new System.EventHandler(this.mi_load_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // PNL_top
            // 
            this.PNL_top.Controls.Add(this.LBL_viewmodule);
            this.PNL_top.Controls.Add(this.COB_viewmodule);
            this.PNL_top.Controls.Add(this.LBL_vehicleselector);
            this.PNL_top.Controls.Add(this.COB_vehicle);
            this.PNL_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_top.Location = new System.Drawing.Point(0, 24);
            this.PNL_top.Name = "PNL_top";
            this.PNL_top.Size = new System.Drawing.Size(517, 68);
            this.PNL_top.TabIndex = 2;
            // 
            // LBL_viewmodule
            // 
            this.LBL_viewmodule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_viewmodule.AutoSize = true;
            this.LBL_viewmodule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_viewmodule.Location = new System.Drawing.Point(308, 11);
            this.LBL_viewmodule.Name = "LBL_viewmodule";
            this.LBL_viewmodule.Size = new System.Drawing.Size(197, 16);
            this.LBL_viewmodule.TabIndex = 5;
            this.LBL_viewmodule.Text = "Please select view module:";
            // 
            // COB_viewmodule
            // 
            this.COB_viewmodule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.COB_viewmodule.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.COB_viewmodule.FormattingEnabled = true;
            this.COB_viewmodule.Items.AddRange(new object[] {
            "Overview",
            "Listview",
            "Graph (Consumption progress)",
            "Graph (Costs per unit)"});
            this.COB_viewmodule.Location = new System.Drawing.Point(311, 30);
            this.COB_viewmodule.Name = "COB_viewmodule";
            this.COB_viewmodule.Size = new System.Drawing.Size(194, 21);
            this.COB_viewmodule.TabIndex = 4;
            this.COB_viewmodule.SelectedIndexChanged += new System.EventHandler(this.COB_viewmodule_SelectedIndexChanged);
            // 
            // LBL_vehicleselector
            // 
            this.LBL_vehicleselector.AutoSize = true;
            this.LBL_vehicleselector.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_vehicleselector.Location = new System.Drawing.Point(9, 12);
            this.LBL_vehicleselector.Name = "LBL_vehicleselector";
            this.LBL_vehicleselector.Size = new System.Drawing.Size(161, 16);
            this.LBL_vehicleselector.TabIndex = 3;
            this.LBL_vehicleselector.Text = "Please select vehicle:";
            // 
            // COB_vehicle
            // 
            this.COB_vehicle.FormattingEnabled = true;
            this.COB_vehicle.Location = new System.Drawing.Point(12, 31);
            this.COB_vehicle.Name = "COB_vehicle";
            this.COB_vehicle.Size = new System.Drawing.Size(234, 21);
            this.COB_vehicle.TabIndex = 0;
            this.COB_vehicle.SelectedIndexChanged += new System.EventHandler(this.COB_vehicle_SelectedIndexChanged);
            // 
            // fillups_Summary_TABPAGE1
            // 
            this.fillups_Summary_TABPAGE1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.fillups_Summary_TABPAGE1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillups_Summary_TABPAGE1.Location = new System.Drawing.Point(0, 92);
            this.fillups_Summary_TABPAGE1.Name = "fillups_Summary_TABPAGE1";
            this.fillups_Summary_TABPAGE1.Size = new System.Drawing.Size(517, 291);
            this.fillups_Summary_TABPAGE1.TabIndex = 4;
            // 
            // fillups_GraphicalViewer_TABPAGE1
            // 
            this.fillups_GraphicalViewer_TABPAGE1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.fillups_GraphicalViewer_TABPAGE1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillups_GraphicalViewer_TABPAGE1.ForeColor = System.Drawing.Color.Black;
            this.fillups_GraphicalViewer_TABPAGE1.Location = new System.Drawing.Point(0, 92);
            this.fillups_GraphicalViewer_TABPAGE1.Name = "fillups_GraphicalViewer_TABPAGE1";
            this.fillups_GraphicalViewer_TABPAGE1.Size = new System.Drawing.Size(517, 291);
            this.fillups_GraphicalViewer_TABPAGE1.TabIndex = 3;
            // 
            // fillups_ListViewer_TABPAGE1
            // 
            this.fillups_ListViewer_TABPAGE1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillups_ListViewer_TABPAGE1.Location = new System.Drawing.Point(0, 92);
            this.fillups_ListViewer_TABPAGE1.Name = "fillups_ListViewer_TABPAGE1";
            this.fillups_ListViewer_TABPAGE1.Size = new System.Drawing.Size(517, 291);
            this.fillups_ListViewer_TABPAGE1.TabIndex = 1;
            // 
            // AutoManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 383);
            this.Controls.Add(this.fillups_Summary_TABPAGE1);
            this.Controls.Add(this.fillups_GraphicalViewer_TABPAGE1);
            this.Controls.Add(this.fillups_ListViewer_TABPAGE1);
            this.Controls.Add(this.PNL_top);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "AutoManagerForm";
            this.Text = "DorsaVia AutoManager - DataViewer";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.PNL_top.ResumeLayout(false);
            this.PNL_top.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mi_load;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private AutoManager_WM.Tabs.Fillups.Fillups_ListViewer_TABPAGE fillups_ListViewer_TABPAGE1;
        private System.Windows.Forms.Panel PNL_top;
        private System.Windows.Forms.ComboBox COB_vehicle;
        private System.Windows.Forms.Label LBL_viewmodule;
        private System.Windows.Forms.ComboBox COB_viewmodule;
        private System.Windows.Forms.Label LBL_vehicleselector;
        private AutoManager_WM.Tabs.Fillups.Fillups_GraphicalViewer_TABPAGE fillups_GraphicalViewer_TABPAGE1;
        private AutoManager_WM.Tabs.Fillups.Fillups_Summary_TABPAGE fillups_Summary_TABPAGE1;
    }
}
