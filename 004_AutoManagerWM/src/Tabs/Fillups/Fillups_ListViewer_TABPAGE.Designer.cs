namespace AutoManager_WM.Tabs.Fillups
{
    partial class Fillups_ListViewer_TABPAGE
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.CM = new System.Windows.Forms.ContextMenu();
            this.CMI_add = new System.Windows.Forms.MenuItem();
            this.CMI_edit = new System.Windows.Forms.MenuItem();
            this.CMI_delete = new System.Windows.Forms.MenuItem();
            this.DG = new System.Windows.Forms.DataGrid();
            this.LBL_status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // CM
            // 
            this.CM.MenuItems.Add(this.CMI_add);
            this.CM.MenuItems.Add(this.CMI_edit);
            this.CM.MenuItems.Add(this.CMI_delete);
            // 
            // CMI_add
            // 
            this.CMI_add.Text = "Add";
            this.CMI_add.Click += new System.EventHandler(this.CMI_add_Click);
            // 
            // CMI_edit
            // 
            this.CMI_edit.Text = "Edit";
            this.CMI_edit.Click += new System.EventHandler(this.CMI_edit_Click);
            // 
            // CMI_delete
            // 
            this.CMI_delete.Text = "Delete";
            this.CMI_delete.Click += new System.EventHandler(this.CMI_delete_Click);
            // 
            // DG
            // 
            this.DG.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.DG.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.DG.ContextMenu = this.CM;
            this.DG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.DG.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.DG.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.DG.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.DG.Location = new System.Drawing.Point(0, 0);
            this.DG.Name = "DG";
            this.DG.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(100)))), ((int)(((byte)(50)))));
            this.DG.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.DG.Size = new System.Drawing.Size(240, 150);
            this.DG.TabIndex = 2;
            this.DG.CurrentCellChanged += new System.EventHandler(this.DG_CurrentCellChanged);
            // 
            // LBL_status
            // 
            this.LBL_status.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.LBL_status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBL_status.Location = new System.Drawing.Point(0, 0);
            this.LBL_status.Name = "LBL_status";
            this.LBL_status.Size = new System.Drawing.Size(240, 150);
            this.LBL_status.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Fillups_ListViewer_TABPAGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.LBL_status);
            this.Controls.Add(this.DG);
            this.Name = "Fillups_ListViewer_TABPAGE";
            this.Size = new System.Drawing.Size(240, 150);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ContextMenu CM;
        private System.Windows.Forms.MenuItem CMI_add;
        private System.Windows.Forms.MenuItem CMI_edit;
        private System.Windows.Forms.MenuItem CMI_delete;
        private System.Windows.Forms.DataGrid DG;
        private System.Windows.Forms.Label LBL_status;
    }
}
