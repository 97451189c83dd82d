/*
 * Hosts the expense views of the active car inside one user control and supplies the menu that
 * switches between them, adds an expense and exports the car's costs to a CSV file. The overview
 * page is created in the constructor. The list viewer is created on the first list-view click and
 * then reused for both sort modes. Every page is docked to fill the control and stays in it, so
 * switching a view only changes which page is in front. Refresh and Localize pass on to whichever
 * pages exist. The host gets the menu through GetTabMenu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using AutoManager_core;

namespace AutoManager_WM.Tabs.Expenses
{
    public class Expenses_TAB : System.Windows.Forms.UserControl, ITab
    {
        /// <summary>
        /// Stays null until a list-view menu item is first clicked; one instance serves both the
        /// odometer and the date modes.
        /// </summary>
        private Expenses_ListViewer_TABPAGE listviewer_TP = null;
        private Expenses_Overview_TABPAGE overview_TP = null;

        MenuItem miMenu = new MenuItem();
        MenuItem miSEPA = new MenuItem();
        MenuItem miAdd = new MenuItem();
        MenuItem miOverview = new MenuItem();
        MenuItem miListView_odo = new MenuItem();
        MenuItem miListView_date = new MenuItem();
        MenuItem miSEPA2 = new MenuItem();
        MenuItem miExportToFile = new MenuItem();


        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        public Expenses_TAB()
        {
            InitializeComponent();

            // Generell einstellungen
            Localize();

            // Uebersichtt standardmaessig sichtbar: Einmal instanziieren
            overview_TP = new Expenses_Overview_TABPAGE();
            // zur Ansicht hinzufuegen
            this.Controls.Add(overview_TP);
            // Anpassen
            overview_TP.Dock = System.Windows.Forms.DockStyle.Fill;

            // Eventhandling
            this.miListView_odo.Click += new System.EventHandler(this.miListView_odo_Click);
            this.miListView_date.Click += new System.EventHandler(this.miListView_date_Click);

            this.miOverview.Click += new System.EventHandler(this.miOverview_Click);
            this.miAdd.Click += new System.EventHandler(this.miAdd_Click);
            this.miExportToFile.Click += new System.EventHandler(this.miExportToFile_Click);

            // Menu fuellen
            this.miMenu.MenuItems.Add(this.miAdd);
            // A menu item whose text is "-" is drawn as a separator line, not as a clickable
            // entry.
            this.miSEPA.Text = "-";
            this.miMenu.MenuItems.Add(this.miSEPA);
            this.miMenu.MenuItems.Add(this.miOverview);
            this.miMenu.MenuItems.Add(this.miListView_odo);
            this.miMenu.MenuItems.Add(this.miListView_date);

            this.miSEPA2.Text = "-";
            this.miMenu.MenuItems.Add(this.miSEPA2);
            this.miMenu.MenuItems.Add(this.miExportToFile);
        }
        #region Überschriebene Funktionen
        /// <summary>
        /// Also called after the add dialog closes, so pages that already exist redraw with the new
        /// expense; pages not yet created are skipped.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            if (overview_TP != null) overview_TP.Refresh();
            if (listviewer_TP != null) listviewer_TP.Refresh();
        }
        #endregion
        #region Sprache
        public void Localize()
        {
            this.miMenu.Text = Config.Language.Translate("Expenses");
            this.miAdd.Text = Config.Language.Translate("Add expense");
            this.miOverview.Text = Config.Language.Translate("Overview");
            this.miListView_odo.Text = Config.Language.Translate("Listview (by odometer)");
            this.miListView_date.Text = Config.Language.Translate("Listview (by date)");
            this.miExportToFile.Text = Config.Language.Translate("Export to file");

            if (overview_TP != null) overview_TP.Localize();
            if (listviewer_TP != null) listviewer_TP.Localize();
        }
        #endregion
        #region Events

        private void miListView_odo_Click(object o, EventArgs e)
        {
            // The viewer is built only once; later clicks reuse it and just change its mode.
            if (listviewer_TP == null)
            {
                listviewer_TP = new Expenses_ListViewer_TABPAGE();
                this.Controls.Add(listviewer_TP);
                listviewer_TP.Dock = System.Windows.Forms.DockStyle.Fill;
            }

            listviewer_TP.SetMode(Expenses_ListViewer_TABPAGE.ViewerMode.OdometerCosts);
            // All pages fill the whole control, so the page at the front of the z-order is the one
            // that shows.
            listviewer_TP.BringToFront();
        }
        private void miListView_date_Click(object o, EventArgs e)
        {
            if (listviewer_TP == null)
            {
                listviewer_TP = new Expenses_ListViewer_TABPAGE();
                this.Controls.Add(listviewer_TP);
                listviewer_TP.Dock = System.Windows.Forms.DockStyle.Fill;
            }

            listviewer_TP.SetMode(Expenses_ListViewer_TABPAGE.ViewerMode.DateCosts);
            listviewer_TP.BringToFront();
        }
        private void miOverview_Click(object o, EventArgs e)
        {
            // The constructor already creates overview_TP, so this branch only runs if that field
            // has been cleared.
            if (overview_TP == null)
            {
                overview_TP = new Expenses_Overview_TABPAGE();
                this.Controls.Add(overview_TP);
                overview_TP.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            overview_TP.BringToFront();
        }
        private void miAdd_Click(object o, EventArgs e)
        {
            // With no active car, the click does nothing.
            if (Config.ActiveCar != null)
            {
                Expenses_AddEdit_Form myAEF = new Expenses_AddEdit_Form();
                // ShowDialog blocks until the form closes, so the Dispose and Refresh below run
                // only after the user has saved or cancelled.
                myAEF.ShowDialog();
                myAEF.Dispose();
                this.Refresh();
            }
        }


        private void miExportToFile_Click(object o, EventArgs e)
        {
            if (Config.ActiveCar != null)
            {
                this.saveFileDialog1.Filter = "CSV Text|*.csv";
                DialogResult dr = this.saveFileDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // Starts as Yes so that a new file is written without asking. If the file
                    // exists, the user's answer replaces it, and No is the default button.
                    dr = DialogResult.Yes;
                    if (File.Exists(saveFileDialog1.FileName))
                        dr = MessageBox.Show(Config.Language.Translate("This file still exists! Do you want to override it?"),
                        Config.Language.Translate("File exists!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (dr == DialogResult.Yes)
                    {
                        // ExportCosts reports success as a bool. The translated text must keep the
                        // <X> token, because the file name is put in by Replace after translation.
                        if (Config.ActiveCar.ExportCosts(saveFileDialog1.FileName))
                            MessageBox.Show(Config.Language.Translate("Export saved to <X> done.").Replace("<X>", saveFileDialog1.FileName),
                            Config.Language.Translate("Export done."), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        else
                            MessageBox.Show(Config.Language.Translate("Export to <X> failed! Please check file permissions!").Replace("<X>", saveFileDialog1.FileName),
                            Config.Language.Translate("Export failed!"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        #endregion
        #region Pointer
        /// <summary>
        /// Returns the same MenuItem instance on every call, so texts set later by Localize reach
        /// the menu the host already shows.
        /// </summary>
        public MenuItem GetTabMenu()
        {
            return this.miMenu;
        }
        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // Expenses_TAB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "Expenses_TAB";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
