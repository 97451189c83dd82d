namespace AutoManager_WM.Tabs.Fillups
{
    partial class Fillups_TAB
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // Fillups_TAB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "Fillups_TAB";
            this.Size = new System.Drawing.Size(240, 199);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
