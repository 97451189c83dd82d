using System.ComponentModel;
namespace AutoManager_WM.Tabs.Checklist {
    partial class Checklist_TAB {

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support 
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion
    }
}
