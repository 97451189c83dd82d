/*
 * Builds the checklist tab: a user control filled by an overview page, plus a menu with one add
 * entry. Adding opens a modal add/edit dialog only when a car is active and then refreshes the
 * tab. Refresh and Localize are passed on to the overview page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using AutoManager_core;
using static AutoManager_core.Config;

namespace AutoManager_WM.Tabs.Checklist {
    public partial class Checklist_TAB : UserControl, ITab {
        private System.ComponentModel.IContainer components = null;

        private Checklist_Overview_TABPAGE tp_Overview = new Checklist_Overview_TABPAGE();
        private MenuItem miMenu = new MenuItem();

        private MenuItem miAdd = new MenuItem();

        public Checklist_TAB() {
            InitializeComponent();
            this.Controls.Add(tp_Overview);
            tp_Overview.Dock = DockStyle.Fill;

            Localize();

            miAdd.Click += new EventHandler(miAdd_Click);

            miMenu.MenuItems.Add(miAdd);
        }

        public override void Refresh() {
            base.Refresh();
            if (tp_Overview != null)
                tp_Overview.Refresh();
        }

        public void Localize() {
            miMenu.Text = Language.Translate("Checklist");
            miAdd.Text = Language.Translate("Add checklist entry");

            if (tp_Overview != null)
                tp_Overview.Localize();
        }

        /// <summary>
        /// Without an active car the click does nothing. The dialog is disposed after it closes and
        /// before the refresh.
        /// </summary>
        private void miAdd_Click(object o, EventArgs e) {
            if (Config.ActiveCar != null) {
                using (Form dialog = new Checklist_AddEdit_Form()) dialog.ShowDialog();
                this.Refresh();
            }
        }

        public MenuItem GetTabMenu() { return miMenu; }
    }
}
