/*
 * Hosts the fill-ups section: a summary page shown from the start and further pages that are
 * created on first use, reached through the menu returned by GetTabMenu. Every page is docked to
 * fill the whole control, so the menu handlers switch views by bringing one page to the front
 * rather than hiding the others. Localize and Refresh pass down only to pages that exist. The add
 * and export commands work on the active car and do nothing when none is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AutoManager_WM.Tabs.Fillups
{
    public partial class Fillups_TAB : UserControl, ITab
    {
        private System.ComponentModel.IContainer components = null;
        private SaveFileDialog saveFileDialog1;

        #region Dispose Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        /// <summary>
        /// Items of the section's menu, built and wired once in the constructor, with their
        /// captions set by Localize.
        /// </summary>
        MenuItem miMenu = new MenuItem();
        MenuItem miSEPA = new MenuItem();
        MenuItem miAdd = new MenuItem();
        MenuItem miFillups = new MenuItem();
        MenuItem miGraphicalView_consumption = new MenuItem();
        MenuItem miGraphicalView_fuelprice = new MenuItem();
        MenuItem miListView = new MenuItem();
        MenuItem miInterpolations = new MenuItem();
        MenuItem miSEPA2 = new MenuItem();
        MenuItem miExportToFile = new MenuItem();
        /// <summary>
        /// These pages stay null until their menu item is first clicked; once created, each is kept
        /// and reused for the life of this control.
        /// </summary>
        Fillups_GraphicalViewer_TABPAGE tp_GraphicalViewer = null;
        Fillups_Interpolations_TABPAGE tp_Interpolations = null;
        Fillups_ListViewer_TABPAGE tp_ListViewer = null;
        Fillups_Summary_TABPAGE tp_Summary = null;

        public Fillups_TAB()
        {
            InitializeComponent();
            // The summary page is created before Localize runs, so Localize's null check lets it
            // localize the summary along with the menu captions.
            tp_Summary = new Fillups_Summary_TABPAGE();
            this.Controls.Add(tp_Summary);
            tp_Summary.Dock = DockStyle.Fill;
            Localize();
            // A MenuItem whose text is a single hyphen is drawn as a separator line, which splits
            // add from the views and the views from export.
            miSEPA.Text = "-";
            miSEPA2.Text = "-";
            this.miMenu.MenuItems.Clear();
            this.miAdd.Click += new EventHandler(miAdd_Click);
            this.miFillups.Click += new EventHandler(miFillups_Click);
            this.miGraphicalView_consumption.Click += new EventHandler(miGraphicalView_consumption_Click);
            this.miGraphicalView_fuelprice.Click += new EventHandler(miGraphicalView_fuelprice_Click);
            this.miListView.Click += new EventHandler(miListView_Click);
            this.miInterpolations.Click += new EventHandler(miInterpolations_Click);
            this.miExportToFile.Click += new EventHandler(miExportToFile_Click);
            this.miMenu.MenuItems.Add(miAdd);
            this.miMenu.MenuItems.Add(miSEPA);
            this.miMenu.MenuItems.Add(miFillups);
            this.miMenu.MenuItems.Add(miInterpolations);
            this.miMenu.MenuItems.Add(miListView);
            this.miMenu.MenuItems.Add(miGraphicalView_consumption);
            this.miMenu.MenuItems.Add(miGraphicalView_fuelprice);
            this.miMenu.MenuItems.Add(miSEPA2);
            this.miMenu.MenuItems.Add(miExportToFile);
        }

        void miAdd_Click(object o, EventArgs e)
        {
            if (AutoManager_core.Config.ActiveCar != null)
            {
                // The count is taken before the dialog opens, and all pages are refreshed only if
                // it differs afterwards, so a full list rebuild is avoided when the dialog added
                // nothing.
                int last = AutoManager_core.Config.ActiveCar.FillUp_CountUF;
                using (Form dialog = new AutoManager_WM.Tankassistent.StartForm()) dialog.ShowDialog();
                if (last != AutoManager_core.Config.ActiveCar.FillUp_CountUF)
                    this.Refresh();
            }
        }
        void miFillups_Click(object o, EventArgs e)
        {
            tp_Summary.BringToFront();
        }
        void miGraphicalView_consumption_Click(object o, EventArgs e)
        {
            // One graph page serves both graph items; a second click only switches its mode, so
            // the data shown follows the item clicked last.
            if (tp_GraphicalViewer == null)
            {
                tp_GraphicalViewer = new Fillups_GraphicalViewer_TABPAGE();
                this.Controls.Add(tp_GraphicalViewer);
                tp_GraphicalViewer.Dock = DockStyle.Fill;
            }
            tp_GraphicalViewer.SetGraphicalMode(Fillups_GraphicalViewer_TABPAGE.GraphicalMode.Verbrauchsverlauf);
            tp_GraphicalViewer.BringToFront();
        }
        void miGraphicalView_fuelprice_Click(object o, EventArgs e)
        {
            if (tp_GraphicalViewer == null)
            {
                tp_GraphicalViewer = new Fillups_GraphicalViewer_TABPAGE();
                this.Controls.Add(tp_GraphicalViewer);
                tp_GraphicalViewer.Dock = DockStyle.Fill;
            }
            tp_GraphicalViewer.SetGraphicalMode(Fillups_GraphicalViewer_TABPAGE.GraphicalMode.Benzinpreisverlauf);
            tp_GraphicalViewer.BringToFront();
        }
        void miListView_Click(object o, EventArgs e)
        {
            // A new list page queues its first fill in its own constructor, but the fill only goes
            // ahead once the page has a window handle, which it gets after being added here.
            if (tp_ListViewer == null)
            {
                tp_ListViewer = new Fillups_ListViewer_TABPAGE();
                this.Controls.Add(tp_ListViewer);
                tp_ListViewer.Dock = DockStyle.Fill;
            }
            tp_ListViewer.BringToFront();
        }
        void miInterpolations_Click(object o, EventArgs e)
        {
            if (tp_Interpolations == null)
            {
                tp_Interpolations = new Fillups_Interpolations_TABPAGE();
                this.Controls.Add(tp_Interpolations);
                tp_Interpolations.Dock = DockStyle.Fill;
            }
            tp_Interpolations.BringToFront();
        }

        void miExportToFile_Click(object o, EventArgs e)
        {
            if (AutoManager_core.Config.ActiveCar != null)
            {
                // The dialog is limited to CSV files each time it is shown.
                this.saveFileDialog1.Filter = "CSV Text|*.csv";
                DialogResult res = this.saveFileDialog1.ShowDialog();
                if (res == System.Windows.Forms.DialogResult.OK)
                {
                    // Preset to Yes so that a new file is written without a prompt; for an
                    // existing file, the answer to the overwrite question decides, with No as the
                    // default button.
                    res = DialogResult.Yes;
                    if (System.IO.File.Exists(saveFileDialog1.FileName))
                        res = MessageBox.Show(AutoManager_core.Config.Language.Translate("This file still exists! Do you want to override it?"), 
                            AutoManager_core.Config.Language.Translate("File exists!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (res == DialogResult.Yes)
                    {
                        // ExportFillups reports success as a bool; the translated messages must
                        // keep the <X> token, since the chosen path is substituted for it after
                        // translation.
                        if (AutoManager_core.Config.ActiveCar.ExportFillups(this.saveFileDialog1.FileName, true))
                            MessageBox.Show(AutoManager_core.Config.Language.Translate("Export saved to <X> done.").Replace("<X>", this.saveFileDialog1.FileName),
                                AutoManager_core.Config.Language.Translate("Export done."), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        else
                            MessageBox.Show(AutoManager_core.Config.Language.Translate("Export to <X> failed! Please check file permissions!").Replace("<X>", this.saveFileDialog1.FileName),
                                AutoManager_core.Config.Language.Translate("Export failed!"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        #region ITab Members

        public void Localize()
        {
            miMenu.Text = AutoManager_core.Config.Language.Translate("Fill-Ups");
            miFillups.Text = AutoManager_core.Config.Language.Translate("Overview");
            miListView.Text = AutoManager_core.Config.Language.Translate("List view");
            miGraphicalView_consumption.Text = AutoManager_core.Config.Language.Translate("Graph (consumption)");
            miGraphicalView_fuelprice.Text = AutoManager_core.Config.Language.Translate("Graph (fuel price)");
            miInterpolations.Text = AutoManager_core.Config.Language.Translate("More calculations");
            miAdd.Text = AutoManager_core.Config.Language.Translate("Add fillup");
            miExportToFile.Text = AutoManager_core.Config.Language.Translate("Export to file");

            // Pages not yet opened are skipped; the list page, for one, localizes itself in its
            // constructor.
            if (tp_GraphicalViewer != null) tp_GraphicalViewer.Localize();
            if (tp_Interpolations != null) tp_Interpolations.Localize();
            if (tp_ListViewer != null) tp_ListViewer.Localize();
            if (tp_Summary != null) tp_Summary.Localize();
        }
        public override void Refresh()
        {
            base.Refresh();
            // Passed only to pages that exist; for the list page this queues a rebuild on a pool
            // thread, which is skipped while an earlier rebuild is still running.
            if (tp_GraphicalViewer != null) tp_GraphicalViewer.Refresh();
            if (tp_Interpolations != null) tp_Interpolations.Refresh();
            if (tp_ListViewer != null) tp_ListViewer.Refresh();
            if (tp_Summary != null) tp_Summary.Refresh();
        }

        public MenuItem GetTabMenu()
        {
            // The same item is returned on every call, so captions changed later by Localize show
            // wherever it has been placed.
            return this.miMenu;
        }

        #endregion
    }
}
