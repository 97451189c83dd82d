/*
 * Provides the Appointments tab: a menu that the host fetches through GetTabMenu, plus pages that
 * fill the control and sit on top of one another. The overview page is created in the constructor.
 * The single list-viewer page is created on first use and then shared by the odometer and date
 * modes. A menu click picks a page by bringing it to the front. Localize and Refresh pass down to
 * whichever pages exist. Adding and exporting appointments only act when Config.ActiveCar is set.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;

using AutoManager_core;

namespace AutoManager_WM.Tabs.Appointments
{
	/// <summary>
	/// Summary description for Appointments_TAB.
	/// </summary>
	public class Appointments_TAB : System.Windows.Forms.UserControl, ITab
	{
        /// <summary>
        /// This is the top-level menu returned by GetTabMenu. Its child items are added in the
        /// constructor in the order they are displayed.
        /// </summary>
        private MenuItem miMenu = new MenuItem();
        private MenuItem miSEPA = new MenuItem();
        private MenuItem miAdd = new MenuItem();
        private MenuItem miOverview = new MenuItem();
        private MenuItem miListView_odo = new MenuItem();
        private MenuItem miListView_date = new MenuItem();
        private MenuItem miSEPA2 = new MenuItem();
        private MenuItem miExportToFile = new MenuItem();

        private Appointments_Overview_TABPAGE tp_Overview = null;
        /// <summary>
        /// This stays null until a list-view menu item is first clicked, which is why Localize and
        /// Refresh check it for null.
        /// </summary>
        private Appointments_ListViewer_TABPAGE tp_ListView = null;

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.ComponentModel.IContainer components = null;
		public Appointments_TAB()
		{
			InitializeComponent();

            // The overview page is created eagerly, so miOverview_Click can call BringToFront
            // without a null check.
            tp_Overview = new Appointments_Overview_TABPAGE();
            this.Controls.Add(tp_Overview);
            tp_Overview.Dock = System.Windows.Forms.DockStyle.Fill;


			// Localize runs after tp_Overview exists, so the overview page gets its texts in the
			// same pass as the menu.
			Localize();


            miAdd.Click += new EventHandler(miAdd_Click);
            miOverview.Click += new EventHandler(miOverview_Click);
            miListView_odo.Click += new EventHandler(miListView_odo_Click);
            miListView_date.Click += new EventHandler(miListView_date_Click);
            miExportToFile.Click += new EventHandler(miExportToFile_Click);


            miMenu.MenuItems.Add(miAdd);
            // A menu item whose Text is "-" is drawn as a separator line.
            miSEPA.Text = "-";
            miMenu.MenuItems.Add(miSEPA);

            miMenu.MenuItems.Add(miOverview);
            miMenu.MenuItems.Add(miListView_odo);
            miMenu.MenuItems.Add(miListView_date);
            miSEPA2.Text = "-";
            miMenu.MenuItems.Add(miSEPA2);
            miMenu.MenuItems.Add(miExportToFile);
		}
		
		public void Localize()
		{
            miMenu.Text = Config.Language.Translate("Appointments");
            miAdd.Text = Config.Language.Translate("Add appointment");
            miOverview.Text = Config.Language.Translate("Overview");
            miListView_odo.Text = Config.Language.Translate("Listview (by odometer)");
            miListView_date.Text = Config.Language.Translate("Listview (by date)");
            miExportToFile.Text = Config.Language.Translate("Export to file");

            if (tp_ListView != null) tp_ListView.Localize();
            if (tp_Overview != null) tp_Overview.Localize();
		}
		
		/// <summary>
		/// Besides the control itself, each page that exists is refreshed.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();

            if (tp_ListView != null) tp_ListView.Refresh();
            if (tp_Overview != null) tp_Overview.Refresh();
		}
		
        /// <summary>
        /// Nothing happens without an active car. The using block disposes the dialog after it
        /// closes, and Refresh then updates the pages with the changes.
        /// </summary>
        private void miAdd_Click(object o, EventArgs e)
        {
            if (Config.ActiveCar != null)
            {
                using (Form dialog = new Appointments_AddEdit_Form()) dialog.ShowDialog();
                this.Refresh();
            }
        }

        private void miOverview_Click(object o, EventArgs e)
        {
            tp_Overview.BringToFront();
        }

        /// <summary>
        /// The first click creates the shared list page and docks it to fill the control. Because
        /// all pages fill the same area, BringToFront decides which one is visible. SetMode then
        /// switches which kind of appointment it lists.
        /// </summary>
        private void miListView_odo_Click(object o, EventArgs e)
        {
            if (tp_ListView == null)
            {
                tp_ListView = new Appointments_ListViewer_TABPAGE();
                this.Controls.Add(tp_ListView);
                tp_ListView.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            tp_ListView.SetMode(Appointments_ListViewer_TABPAGE.ViewerMode.OdometerAppointments);
            tp_ListView.BringToFront();
        }

        /// <summary>
        /// This reuses the same list page as the odometer view, changing only the mode.
        /// </summary>
        private void miListView_date_Click(object o, EventArgs e)
        {
            if (tp_ListView == null)
            {
                tp_ListView = new Appointments_ListViewer_TABPAGE();
                this.Controls.Add(tp_ListView);
                tp_ListView.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            tp_ListView.SetMode(Appointments_ListViewer_TABPAGE.ViewerMode.DateAppointments);
            tp_ListView.BringToFront();
        }

        /// <summary>
        /// dlgRes is reused throughout. It is preset to Yes so that a new file is written without
        /// asking, and it becomes the user's answer only when the file already exists; the question
        /// defaults to No. ExportAppointments returns false on failure, and that result chooses
        /// between the two messages.
        /// </summary>
        private void miExportToFile_Click(object o, EventArgs e)
        {
            DialogResult dlgRes;


            if (Config.ActiveCar != null)
            {
                saveFileDialog1.Filter = "CSV Text|*.csv";

                dlgRes = saveFileDialog1.ShowDialog();
                if (dlgRes == DialogResult.OK)
                {
                    dlgRes = DialogResult.Yes;
                    if (File.Exists(saveFileDialog1.FileName))
                        dlgRes = MessageBox.Show(Config.Language.Translate("This file still exists! Do you want to override it?"), Config.Language.Translate("File exists!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (dlgRes == DialogResult.Yes)
                    {
                        if (Config.ActiveCar.ExportAppointments(saveFileDialog1.FileName))
                            MessageBox.Show(Config.Language.Translate("Export saved to <X> done.").Replace("<X>", saveFileDialog1.FileName), Config.Language.Translate("Export done."), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        else
                            MessageBox.Show(Config.Language.Translate("Export to <X> failed! Please check file permissions!").Replace("<X>", saveFileDialog1.FileName), Config.Language.Translate("Export failed!"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        /// <summary>
        /// This returns the same MenuItem on every call, so its items are built once in the
        /// constructor.
        /// </summary>
        public MenuItem GetTabMenu()
		{
            return miMenu;
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// This creates saveFileDialog1, which must exist before miExportToFile_Click runs; the
		/// constructor therefore calls InitializeComponent first.
		/// </summary>
		private void InitializeComponent()
        {
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // Appointments_TAB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "Appointments_TAB";
            this.ResumeLayout(false);

        }
	}
}
