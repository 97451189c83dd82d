/*
 * Provides the logbook tab of the main window. It is a UserControl that fills itself with one
 * overview page and offers a Logbook menu, which the host fetches through GetTabMenu. Menu entries
 * open the add dialog for the active car, switch the overview between all, active, closed and
 * cancelled travels, or export the active car's logbook to a CSV file. Localize and Refresh pass
 * on to the overview page, so one call on the tab updates both texts and contents.
 */
using System;
using System.Windows.Forms;
using System.IO;

using AutoManager_core;

namespace AutoManager_WM.Tabs.Logbook
{
    /// <summary>
    /// Logbook-TAB im AutoManagerForm-Hauptfenster
    /// </summary>
    public class Logbook_TAB : System.Windows.Forms.UserControl, ITab
    {
        #region Windows Form Designer
        //Die Steuerelemente des TABs als neue Instanzen generieren
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// The page is created when the field is set up, before the constructor body runs, so the
        /// null checks in Localize and Refresh already find it during construction.
        /// </summary>
        private Logbook_Overview_TABPAGE tp_Overview = 
            new Logbook_Overview_TABPAGE(); 
        /// <summary>
        /// Top-level item returned by GetTabMenu; the other items become its children in the order
        /// the constructor adds them.
        /// </summary>
        private MenuItem miMenu = new MenuItem();
        private MenuItem miSepa = new MenuItem();
        private MenuItem miAdd = new MenuItem();
        private MenuItem miAllTravels = new MenuItem();
        private MenuItem miActiveTravels = new MenuItem();
        private MenuItem miClosedTravels = new MenuItem();
        private MenuItem miCancelledTravels = new MenuItem();
        private MenuItem miSepa2 = new MenuItem();
        private MenuItem miExportToFile = new MenuItem();
        
        /// <summary>
        /// Designer container that Dispose releases; the code shown never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Neuen Logbook-TAB erstellen
        /// </summary>
        public Logbook_TAB()
        {
            // InitializeComponent has to run first, because it creates saveFileDialog1, which the
            // export handler uses.
            InitializeComponent();
            //TABs einbetten
            Controls.Add(tp_Overview); 
            // Fill docking lets the overview page cover the whole tab area.
            tp_Overview.Dock = System.Windows.Forms.DockStyle.Fill; 
            //Mehrsprachigkeit unterstützen
            Localize();
            //Eine eigenständige Behandlung der Menüs implementieren
            miAdd.Click += new System.EventHandler(miAdd_Click);
            // A MenuItem whose text is "-" is drawn as a separator line; these texts are not
            // translated, so Localize leaves them alone.
            miSepa.Text = "-";
            miSepa2.Text = "-";
            // Each of the four filter items maps to one ViewerMode of the overview page.
            miAllTravels.Click += new System.EventHandler(
                miAllTravels_Click);
            miActiveTravels.Click += new System.EventHandler(
                miActiveTravels_Click);
            miCancelledTravels.Click += new System.EventHandler(
                miCancelledTravels_Click);
            miClosedTravels.Click += new System.EventHandler(
                miClosedTravels_Click);
            miExportToFile.Click += new System.EventHandler(
                miExportToFile_Click);
            //TAB-Menü aufbauen
            miMenu.MenuItems.Add(miAdd);
            // Resulting menu order: add, separator, the four filters, separator, export.
            miMenu.MenuItems.Add(miSepa);
            miMenu.MenuItems.Add(miAllTravels);
            miMenu.MenuItems.Add(miActiveTravels);
            miMenu.MenuItems.Add(miClosedTravels);
            miMenu.MenuItems.Add(miCancelledTravels);
            miMenu.MenuItems.Add(miSepa2);
            miMenu.MenuItems.Add(miExportToFile);
            // The constructor ends with a refresh so the overview shows current data as soon as
            // the tab exists.
            Refresh();
        }
        /// <summary>
        /// Anpassung des Modul an die eingestellte Sprache
        /// </summary>
        public void Localize()
        {
            // Texts are looked up by their English key. Localize is public, so it can be called
            // again to retranslate both the menu and the page.
            miMenu.Text = Config.Language.Translate("Logbook");
            miAdd.Text = Config.Language.Translate("Add logbook entry");
            miAllTravels.Text = Config.Language.Translate("Show all travels");
            miCancelledTravels.Text = Config.Language.Translate(
                "Show cancelled travels");
            miClosedTravels.Text = Config.Language.Translate(
                "Show closed travels");
            miActiveTravels.Text = Config.Language.Translate(
                "Show active travels");
            miExportToFile.Text = Config.Language.Translate(
                "Export to file");
            // The page translates its own controls.
            if (tp_Overview != null) tp_Overview.Localize();
        }
        /// <summary>
        /// Anzeige aktualisieren
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            // The page is refreshed after the tab's own base refresh.
            if (tp_Overview != null) tp_Overview.Refresh();
        }
        private void miAdd_Click(object o, EventArgs e)
        {
            // With no active car, the menu item does nothing.
            if (Config.ActiveCar != null)
            {
                // The entry count is compared before and after the dialog, and the tab is
                // refreshed only if it changed. For example, 5 entries before and 6 after causes a
                // redraw, while a cancelled dialog leaves 5 and skips it.
                int oldcount = Config.ActiveCar.LogBook.Entries.Count;
                // The using block disposes the dialog once ShowDialog returns.
                using (Form dialog = new AutoManager_WM.Tabs.Logbook.Logbook_AddEdit_Form()) dialog.ShowDialog();
                if (oldcount != Config.ActiveCar.LogBook.Entries.Count)
                    this.Refresh();                
            }
        }
        /// <summary>
        /// The filter handlers only switch the overview page's mode; the menu keeps no filter state
        /// of its own.
        /// </summary>
        private void miAllTravels_Click(object o, EventArgs e)
        {
            //Alle Fahrten anzeigen
            tp_Overview.SetMode(Logbook_Overview_TABPAGE.ViewerMode.All);
        }
        private void miActiveTravels_Click(object o, EventArgs e)
        {
            //Alle aktiven Fahrten anzeigen
            tp_Overview.SetMode(Logbook_Overview_TABPAGE.ViewerMode.Active);
        }
        private void miClosedTravels_Click(object o, EventArgs e)
        {
            //Alle geschlossenen Fahrten anzeigen
            tp_Overview.SetMode(Logbook_Overview_TABPAGE.ViewerMode.Closed);
        }
        private void miCancelledTravels_Click(object o, EventArgs e)
        {
            //Alle abgebrochenen Fahrten anzeigen
            tp_Overview.SetMode(Logbook_Overview_TABPAGE.ViewerMode.Cancelled);
        }
        private void miExportToFile_Click(object o, EventArgs e)
        {            
            // Export needs an active car; without one the item does nothing.
            if (Config.ActiveCar != null)
            {
                //Input-Dialog für Datei anzeigen
                saveFileDialog1.Filter = "CSV Text|*.csv";
                // The filter is set on every call, so the dialog always offers only .csv files.
                DialogResult dres = saveFileDialog1.ShowDialog();
                if (dres == DialogResult.OK)
                {
                    // dres is preset to Yes, so a new file skips the question. An existing file
                    // asks first, with No (Button2) as the default, so a quick confirm does not
                    // overwrite it.
                    dres = DialogResult.Yes;
                    if (File.Exists(saveFileDialog1.FileName)) 
                        dres = MessageBox.Show(Config.Language.Translate(
                            "This file still exists! Do you want to " +
                            "override it?"), Config.Language.Translate(
                            "File exists!"), MessageBoxButtons.YesNo, 
                            MessageBoxIcon.Question, 
                            MessageBoxDefaultButton.Button2);
                    if (dres == DialogResult.Yes)
                    {
                        // ExportLogbook reports success as a bool. The "<X>" placeholder is
                        // replaced after translation, so translated texts must keep it.
                        if (Config.ActiveCar.ExportLogbook(
                            saveFileDialog1.FileName, true))
                            MessageBox.Show(Config.Language.Translate(
                                "Export saved to <X> done.").Replace(
                                "<X>", saveFileDialog1.FileName), 
                                Config.Language.Translate(
                                "Export done."), 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Information, 
                                MessageBoxDefaultButton.Button1);
                        else 
                            MessageBox.Show(Config.Language.Translate(
                                "Export to <X> failed! Please check file " +
                                "permissions!").Replace("<X>", 
                                saveFileDialog1.FileName), Config.Language.
                                Translate("Export failed!"), 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Information, 
                                MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }
        /// <summary>
        /// Gibt die Kontextmenü-Strukturen dieses Moduls zurück
        /// </summary>
        /// <returns>Kontextmenü-Struktur</returns>
        public MenuItem GetTabMenu() { return miMenu; }
        /// <summary>
        /// Releases the designer container when disposing managed resources, then lets the base
        /// control clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup with DPI scaling based on 96 dpi, so the coordinates used elsewhere are
        /// 96-dpi units.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // Logbook_TAB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "Logbook_TAB";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
