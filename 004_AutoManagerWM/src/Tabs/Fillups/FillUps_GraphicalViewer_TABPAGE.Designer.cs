namespace AutoManager_WM.Tabs.Fillups
{
    partial class Fillups_GraphicalViewer_TABPAGE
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
            this.SuspendLayout();
            // 
            // Fillups_GraphicalViewer_TABPAGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "FillUps_GraphicalViewer";
            this.Size = new System.Drawing.Size(172, 94);
            this.Resize += new System.EventHandler(this.GraphicalViewer_Resize);
            this.ResumeLayout(false);
        }
    }
}
