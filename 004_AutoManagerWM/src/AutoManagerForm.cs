/*
 * Main window of a vehicle-records app. It builds a bottom icon bar with six tabs, a nested menu,
 * and a top bar that shows the active vehicle and its filter string, and it routes menu clicks to
 * modal dialogs. Tabs are created the first time their bar item becomes active, kept in fields,
 * and swapped by bringing one to the front and disabling the rest. Most handlers end in Refresh,
 * which redraws the top bar and every tab built so far, and Refresh also runs whenever Config
 * raises CarChanged. Config and Data hold the shared state: the active car ID, the last tab,
 * settings and the database.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using AutoManager_core;

namespace AutoManager_WM
{
    public partial class AutoManagerForm : Form
    {
        /// <summary>
        /// InitializeComponent assigns a new ModuleAnnouncer to this field. The constructor then
        /// docks that newer instance, gives it a background and adds it to Controls. It acts as a
        /// full-form title card that shows the chosen bar item's title and subtitle.
        /// </summary>
        private MASPware.Windows.Forms.ModuleAnnouncer moduleAnnouncer=new MASPware.Windows.Forms.ModuleAnnouncer();
        /// <summary>
        /// One bar item per tab. The order in which the constructor adds them to htib gives the ids
        /// 0 to 5 that both htib handlers receive, so adding or reordering items must be matched in
        /// the switch of htib_ActiveItemChanged. Images are set in the constructor; titles and
        /// subtitles are set in LocalizeForm.
        /// </summary>
        private MASPware.Windows.Forms.TouchIconBarItem tibi_summary=new MASPware.Windows.Forms.TouchIconBarItem();
        private MASPware.Windows.Forms.TouchIconBarItem tibi_fillups = new MASPware.Windows.Forms.TouchIconBarItem();
        private MASPware.Windows.Forms.TouchIconBarItem tibi_expenses = new MASPware.Windows.Forms.TouchIconBarItem();
        private MASPware.Windows.Forms.TouchIconBarItem tibi_appointments = new MASPware.Windows.Forms.TouchIconBarItem();
        private MASPware.Windows.Forms.TouchIconBarItem tibi_logbook = new MASPware.Windows.Forms.TouchIconBarItem();
        private MASPware.Windows.Forms.TouchIconBarItem tibi_checklist = new MASPware.Windows.Forms.TouchIconBarItem();

        /// <summary>
        /// Icon bar docked at the bottom. On VGA screens its height and item width are doubled: 80
        /// and 130 instead of 40 and 65.
        /// </summary>
        private MASPware.Windows.Forms.HorizontalTouchIconBar htib = new MASPware.Windows.Forms.HorizontalTouchIconBar();

        /// <summary>
        /// These items are only created here. The constructor wires and nests them, and
        /// LocalizeForm gives them their texts. An item whose text is "-" is drawn by MenuItem as a
        /// separator line.
        /// </summary>
        private MenuItem miAbout = new MenuItem();
        private MenuItem miExit = new MenuItem();
        private MenuItem miToggleFullscreen = new MenuItem();
        private MenuItem miChangeLanguage = new MenuItem();

        /// <summary>
        /// Shared top-level menu. ChangeMenu places it second, beside the current tab's own menu.
        /// </summary>
        private MenuItem miMenu = new MenuItem();

        private MenuItem miBackup = new MenuItem();
        private MenuItem miSepa1 = new MenuItem();
        private MenuItem miSepa2 = new MenuItem();

        private MenuItem miBackupBackup = new MenuItem();
        private MenuItem miBackupRestore = new MenuItem();
        private MenuItem miBackupSepa1 = new MenuItem();
        private MenuItem miBackupImport = new MenuItem();

        private MenuItem miVehicleSepa1 = new MenuItem();
        private MenuItem miVehicleSepa2 = new MenuItem();

        private MenuItem miVehicle = new MenuItem();
        private MenuItem miVehicleChange = new MenuItem();
        private MenuItem miVehicleAdd = new MenuItem();
        private MenuItem miVehicleEdit = new MenuItem();
        private MenuItem miVehicleDelete = new MenuItem();
        private MenuItem miVehicleCategories = new MenuItem();
        private MenuItem miVehicleFilter = new MenuItem();

        private MenuItem miSettings = new MenuItem();
        private MenuItem miSettingsProgram = new MenuItem();
        private MenuItem miSettingsCategories = new MenuItem();
        private MenuItem miSettingsFilters = new MenuItem();
        private MenuItem miSettingsSepa1 = new MenuItem();
        private MenuItem miSettingsSepa2 = new MenuItem();
        
        /// <summary>
        /// Created on first use and kept for the life of the form. The Vehicle &gt; Switch item and
        /// a tap on the top bar both reuse this one chooser, so it keeps its last selection between
        /// uses.
        /// </summary>
        private VehicleChooser dialog_vehiclechooser = null;

        public AutoManagerForm()
        {
            // InitializeComponent must run first, because it creates TBCV, mainMenu1 and the file
            // dialogs that the handlers below use.
            InitializeComponent();

            // No tab exists yet, so LocalizeForm only sets the bar and menu texts here.
            LocalizeForm();

            //menu items:
            miAbout.Click += new EventHandler(miAbout_Click);
            miExit.Click += new EventHandler(miExit_Click);
            miToggleFullscreen.Click += new EventHandler(miToggleFullscreen_Click);

            //backup menu:
            miBackupSepa1.Text = "-";
            miBackupBackup.Click += new EventHandler(miBackupBackup_Click);
            miBackupRestore.Click += new EventHandler(miBackupRestore_Click);
            miBackupImport.Click += new EventHandler(miBackupImport_Click);

            // Resulting submenu order: backup, restore, separator, import.
            this.miBackup.MenuItems.Add(this.miBackupBackup);
            this.miBackup.MenuItems.Add(this.miBackupRestore);
            this.miBackup.MenuItems.Add(this.miBackupSepa1);
            this.miBackup.MenuItems.Add(this.miBackupImport);
            

            //vehicle menu
            miVehicleChange.Click += new EventHandler(miVehicleChange_Click);
            miVehicleAdd.Click += new EventHandler(miVehicleAdd_Click);
            miVehicleEdit.Click += new EventHandler(miVehicleEdit_Click);
            miVehicleDelete.Click += new EventHandler(miVehicleDelete_Click);
            miVehicleCategories.Click += new EventHandler(miVehicleCategories_Click);
            miVehicleFilter.Click += new EventHandler(miVehicleFilter_Click);

            this.miVehicle.MenuItems.Add(this.miVehicleChange);
            this.miVehicle.MenuItems.Add(this.miVehicleSepa1);
            this.miVehicle.MenuItems.Add(this.miVehicleAdd);
            this.miVehicle.MenuItems.Add(this.miVehicleEdit);
            this.miVehicle.MenuItems.Add(this.miVehicleDelete);
            
            this.miVehicle.MenuItems.Add(this.miVehicleSepa2);
            this.miVehicle.MenuItems.Add(this.miVehicleFilter);
            this.miVehicle.MenuItems.Add(this.miVehicleCategories);

            //settings menu
            miSettingsProgram.Click += new EventHandler(miSettingsProgram_Click);
            miSettingsCategories.Click += new EventHandler(miSettingsCategories_Click);
            miSettingsFilters.Click += new EventHandler(miSettingsFilters_Click);
            miChangeLanguage.Click += new EventHandler(miChangeLanguage_Click);

            this.miSettings.MenuItems.Add(this.miSettingsProgram);
            this.miSettings.MenuItems.Add(this.miSettingsSepa1);
            this.miSettings.MenuItems.Add(this.miSettingsFilters);
            this.miSettings.MenuItems.Add(this.miSettingsCategories);

            miSettingsSepa1.Text = "-";
            miSettingsSepa2.Text = "-";

            this.miSettings.MenuItems.Add(this.miSettingsSepa2);
            this.miSettings.MenuItems.Add(this.miChangeLanguage);
                        

            //main menu
            this.miMenu.MenuItems.Add(this.miAbout);
            this.miMenu.MenuItems.Add(miSepa1);
            this.miMenu.MenuItems.Add(this.miVehicle);
            this.miMenu.MenuItems.Add(this.miSettings);
            this.miMenu.MenuItems.Add(this.miBackup);
            this.miMenu.MenuItems.Add(miSepa2);
            this.miMenu.MenuItems.Add(this.miToggleFullscreen);            
            this.miMenu.MenuItems.Add(this.miExit);

            // htib reads these flags only here and again after the program settings dialog closes.
            htib.UseSoundEffects = AutoManager_core.Config.EffectSoundsEnabled;
            htib.VibrateOnTouch = AutoManager_core.Config.TouchVibrateEnabled;

            tibi_summary.ActiveImage = Media.GetImage("TB_summary_selected");
            tibi_summary.Image = Media.GetImage("TB_summary_unselected");
            this.htib.Items.Add(tibi_summary);
            
            tibi_fillups.ActiveImage = Media.GetImage("TB_fillup_selected");
            tibi_fillups.Image = Media.GetImage("TB_fillup_unselected");
            this.htib.Items.Add(tibi_fillups);

            tibi_expenses.ActiveImage = Media.GetImage("TB_expenses_selected");
            tibi_expenses.Image = Media.GetImage("TB_expenses_unselected");
            this.htib.Items.Add(tibi_expenses);

            tibi_appointments.ActiveImage = Media.GetImage("TB_appointments_selected");
            tibi_appointments.Image = Media.GetImage("TB_appointments_unselected");
            this.htib.Items.Add(tibi_appointments);

            tibi_logbook.ActiveImage = Media.GetImage("TB_logbook_selected");
            tibi_logbook.Image = Media.GetImage("TB_logbook_unselected");
            this.htib.Items.Add(tibi_logbook);

            tibi_checklist.ActiveImage = Media.GetImage("TB_checklist_selected");
            tibi_checklist.Image = Media.GetImage("TB_checklist_unselected");
            this.htib.Items.Add(tibi_checklist);

            // Media.IsVGA chooses between the two bar sizes.
            if (Media.IsVGA)
            {
                this.htib.Height = 80;
                this.htib.ItemWidth = 130;
            }
            else
            {
                this.htib.Height = 40;
                this.htib.ItemWidth = 65;
            }

            this.htib.BGImage = Media.GetImage("TB_background");
                       
            // ActiveItemSelected shows the title card for an item. ActiveItemChanged builds or
            // shows the item's tab and hides the card again.
            this.htib.ActiveItemChanged += new MASPware.Windows.Forms.HorizontalTouchIconBar.d_ActiveItemChanged(htib_ActiveItemChanged);
            this.htib.ActiveItemSelected += new MASPware.Windows.Forms.HorizontalTouchIconBar.d_ActiveItemSelected(htib_ActiveItemSelected);

            htib.Dock = DockStyle.Bottom;
            // htib and moduleAnnouncer are added after the TBCV that the designer added, so all
            // three are in Controls before any tab is.
            this.Controls.Add(htib);

            moduleAnnouncer.Dock = DockStyle.Fill;
            moduleAnnouncer.BackgroundImage = Media.GetImage("MA_background");
            this.Controls.Add(moduleAnnouncer);

            // Config_CarChanged only forwards to Refresh, so the top bar and every created tab are
            // redrawn whenever Config raises CarChanged.
            Config.CarChanged += new AutoManager_core.Config.CarChangedEventHandler(Config_CarChanged);
        }

        private void Config_CarChanged()
        {
            this.Refresh();
        }

        /// <summary>
        /// Redraws the form, then rewrites the top bar from Config.ActiveCar and calls Refresh on
        /// each tab built so far. The wait cursor is shown for the whole pass and reset at the end.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();

            if (TBCV != null)
            {
                if (Config.ActiveCar != null)
                {   
                    TBCV.SetVehicleString(Config.ActiveCar.ToString());
                    TBCV.SetFilterString(Config.ActiveCar.FilterString);
                }
                else
                {
                    // With no active car, the top bar shows a translated notice and "-" in place
                    // of a filter string.
                    TBCV.SetVehicleString(Config.Language.Translate("No vehicle selected!"));
                    TBCV.SetFilterString(Config.Language.Translate("-"));
                }
            }

            // The null checks let Refresh run before a given tab exists; tabs that were never
            // shown are skipped.
            if (summary_TAB != null) { summary_TAB.Refresh(); }
            if (fillups_TAB != null) { fillups_TAB.Refresh(); }
            if (expenses_TAB != null) { expenses_TAB.Refresh(); }
            if (appointments_TAB != null) { appointments_TAB.Refresh(); }
            if (logbook_TAB != null) { logbook_TAB.Refresh(); }
            if (checklist_TAB != null) { checklist_TAB.Refresh(); }

            Cursor.Current = Cursors.Default;
            Cursor.Hide();            
            
        }

        /// <summary>
        /// true maximizes the form and shows the full top bar; false restores a normal window and
        /// switches TBCV to compact mode. Each call plays the matching sound effect. It does not
        /// write Config.StartMaximized; callers that change the mode store it themselves.
        /// </summary>
        private void SetMaximized(bool mode)
        {

            if (mode)
            {
                WindowState = FormWindowState.Maximized;
                Media.PlaySoundEffect(Media.EffectSound.Maximize);
                TBCV.CompactMode = false;
                
            }
            else
            {
                WindowState = FormWindowState.Normal;
                Media.PlaySoundEffect(Media.EffectSound.Minimize);
                TBCV.CompactMode = true;
            }

        }
        
        /// <summary>
        /// Static, so it can be called without a form instance. The about dialog is modal and is
        /// disposed once it closes.
        /// </summary>
        public static void ShowAbout()
        {
            MASPware.Windows.Forms.AboutForm af = new MASPware.Windows.Forms.AboutForm("AutoManager", Config.VersionLong, Media.GetImage("icon"), "", Config.prodid_PL, Config.LangID);
            af.ShowDialog();
            af.Dispose();

        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            AutoManagerForm.ShowAbout();
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void miToggleFullscreen_Click(object sender, EventArgs e)
        {
            // Toggles based on the current WindowState and stores the new mode in
            // Config.StartMaximized. The settings dialogs and Load read that value to restore the
            // mode.
            if (this.WindowState==FormWindowState.Normal)
            {
                SetMaximized(true);
                AutoManager_core.Config.StartMaximized = true;
            }
            else
            {
                SetMaximized(false);
                AutoManager_core.Config.StartMaximized = false;
            }
        }

        private void miSettingsProgram_Click(object sender, EventArgs e)
        {
            SettingsForm sf = new SettingsForm();
            // The form drops to a normal window while the modal settings dialog is open.
            SetMaximized(false);
            sf.ShowDialog();
            sf.Dispose();
            
            // The dialog may have changed the sound and vibration flags, so htib reads them again.
            // The form then returns to the possibly new StartMaximized mode and redraws.
            htib.UseSoundEffects = AutoManager_core.Config.EffectSoundsEnabled;
            htib.VibrateOnTouch = AutoManager_core.Config.TouchVibrateEnabled;

            SetMaximized(Config.StartMaximized);
            Refresh();
        }

        private void miSettingsFilters_Click(object sender, EventArgs e)
        {
            FilterManagerForm dialog_FilterManager = new FilterManagerForm();
            SetMaximized(false);
            // Each use builds the dialog anew, in the current language, and disposes it once it
            // has closed. IsGlobal chooses the global or the vehicle's filter.
            dialog_FilterManager.IsGlobal = true;
            dialog_FilterManager.ShowDialog();
            dialog_FilterManager.Dispose();
            SetMaximized(Config.StartMaximized);
            Refresh();
        }

        private void miSettingsCategories_Click(object sender, EventArgs e)
        {
            CategoryManagerForm dialog_CategoryManager = new CategoryManagerForm();
            SetMaximized(false);
            // The same holds for the CategoryManagerForm. IsGlobal chooses the global list.
            dialog_CategoryManager.IsGlobal = true;
            dialog_CategoryManager.ShowDialog();
            dialog_CategoryManager.Dispose();
            SetMaximized(Config.StartMaximized);
            Refresh();
        }

        private void miVehicleChange_Click(object sender, EventArgs e)
        {
            // The chooser is preset to the active car only when an ID is set; the delete and
            // restore handlers use -1 for no car. Whatever SelectedCarID holds after the dialog
            // closes is written back to Config.ActiveCarID.
            if(dialog_vehiclechooser==null) dialog_vehiclechooser= new VehicleChooser();
            if (Config.ActiveCarID >=0 ) dialog_vehiclechooser.SelectedCarID = Config.ActiveCarID;
           
            dialog_vehiclechooser.ShowDialog();
            Config.ActiveCarID  = dialog_vehiclechooser.SelectedCarID;
        }

        private void miVehicleAdd_Click(object sender, EventArgs e)
        {
            // A new vehicle is detected only by a change in Data.CarCount.
            int oldcountc = Data.CarCount;

            AddEditVehicleForm dialog_AddEditVehicle = new AddEditVehicleForm();
            dialog_AddEditVehicle.ShowDialog();
            dialog_AddEditVehicle.Dispose();
            if ((Data.CarCount != oldcountc) && (Data.CarCount > 0))
            {
                // The new car is taken to be the last index: with 2 cars before and 3 after,
                // ActiveCarID becomes 2. If no car was added, the count is unchanged and neither
                // the selection nor the display changes.
                Config.ActiveCarID = (Data.CarCount - 1);
                this.Refresh();
            }
        }

        private void miVehicleEdit_Click(object sender, EventArgs e)
        {
            if (Config.ActiveCar != null)
            {
                // Edit mode gets the active car's ID. Without an active car, the handler does
                // nothing.
                AddEditVehicleForm dialog_AddEditVehicle = new AddEditVehicleForm(Config.ActiveCarID);
                dialog_AddEditVehicle.ShowDialog();
                dialog_AddEditVehicle.Dispose();
                this.Refresh();
            }
        }

        private void miVehicleDelete_Click(object sender, EventArgs e)
        {
            if (Config.ActiveCar != null)
            {
                // MessageBoxDefaultButton.Button2 makes No the default answer, so a hasty confirm
                // keeps the vehicle.
                DialogResult r = MessageBox.Show(Config.Language.Translate("Do you really want to delete this vehicle including all datasets?"), Config.Language.Translate("Are you sure?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (r == DialogResult.Yes)
                {
                    Data.RemoveCar(Config.ActiveCarID);
                    // After removal, the last remaining car becomes active. With 3 cars, deleting
                    // one leaves 2, so ActiveCarID becomes 1. Deleting the only car sets -1.
                    if (Data.CarCount > 0) Config.ActiveCarID = (Data.CarCount - 1); else Config.ActiveCarID = -1;
                    this.Refresh();
                }
            }
        }

        private void miVehicleFilter_Click(object sender, EventArgs e)
        {
            // Vehicle-level filter and category dialogs run with IsGlobal false and need an active
            // car. Unlike the global dialogs, they leave the window mode as it is.
            if (Config.ActiveCar != null)
            {
                FilterManagerForm dialog_FilterManager = new FilterManagerForm();
                dialog_FilterManager.IsGlobal = false;
                dialog_FilterManager.ShowDialog();
                dialog_FilterManager.Dispose();
                this.Refresh();
            }
        }

        private void miVehicleCategories_Click(object sender, EventArgs e)
        {
            if (Config.ActiveCar != null)
            {
                CategoryManagerForm dialog_CategoryManager = new CategoryManagerForm();
                dialog_CategoryManager.IsGlobal = false;
                dialog_CategoryManager.ShowDialog();
                dialog_CategoryManager.Dispose();
                this.Refresh();
            }
        }
       

        private void miBackupBackup_Click(object sender, EventArgs e)
        {
            // Saves the whole database to a chosen *.AMB file.
            saveFileDialog1.Filter = "AutoManager Backup-File|*.AMB";

            DialogResult res = saveFileDialog1.ShowDialog();
            // Activate brings this form back to the front after the file dialog closes, before any
            // message box appears.
            this.Activate();
            if (res == DialogResult.OK)
            {
                // res is preset to Yes, so a new file name goes straight to saving. Only an
                // existing file triggers the overwrite question, with No as the default.
                res = DialogResult.Yes;
                if (File.Exists(saveFileDialog1.FileName)) res = MessageBox.Show(Config.Language.Translate("This backup still exists! Do you want to override it?"), Config.Language.Translate("File exists!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
                if (res == DialogResult.Yes)
                {
                    // The file path replaces the <X> token after translation, so translated texts
                    // must keep that token. Data.SaveDatabase returning false selects the failure
                    // message.
                    if (Data.SaveDatabase(saveFileDialog1.FileName)) MessageBox.Show(Config.Language.Translate("Backup saved to <X> done.").Replace("<X>", saveFileDialog1.FileName), Config.Language.Translate("Backup done."), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1); else MessageBox.Show(Config.Language.Translate("Backup to <X> failed! Please check file permissions!").Replace("<X>", saveFileDialog1.FileName), Config.Language.Translate("Backup failed!"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
        }

        

        private void miBackupRestore_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "AutoManager Backup-File|*.AMB";

            DialogResult res = openFileDialog1.ShowDialog();
            this.Activate();
            
            if (res == DialogResult.OK)
            {
                // Restoring replaces the current database, so the user is asked first, with No as
                // the default.
                res = MessageBox.Show(Config.Language.Translate("Restoring a database will override your current database. Override database?"), Config.Language.Translate("Are you sure?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (res == DialogResult.Yes)
                {
                    // If LoadDatabase returns false, only the error box is shown and the active
                    // car ID is left as it was.
                    if (Data.LoadDatabase(openFileDialog1.FileName, false))
                    {
                        // After a restore, the first vehicle is selected when any exist, else
                        // none; the form shows the restored data, even where the ID stays.
                        if (Data.CarCount > 0) Config.ActiveCarID = 0; else Config.ActiveCarID = -1;
                        this.Refresh();
                        MessageBox.Show(Config.Language.Translate("Restoring database done."), Config.Language.Translate("Restore done."), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else MessageBox.Show(Config.Language.Translate("Error loading backup file!"), Config.Language.Translate("Error!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void miBackupImport_Click(object sender, EventArgs e)
        {
            // Importing adds data from a file instead of replacing the database. FilterIndex is
            // 1-based and follows this filter string: 1 is *.AMB and 2 is *.csv.
            openFileDialog1.Filter = "AutoManager Backup-File|*.AMB|Comma-Separated Values|*.csv";

            DialogResult res = openFileDialog1.ShowDialog();
            this.Activate();
            if (res == DialogResult.OK)
            {
                res = MessageBox.Show(Config.Language.Translate("Importing will add imported values to this database. Do you want to proceed?"), Config.Language.Translate("Are you sure?"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (res == DialogResult.Yes)
                {
                    if (openFileDialog1.FilterIndex == 1)
                    {
                        // Index 1: the backup file is merged through Data.ImportDatabase.
                        if (Data.ImportDatabase(openFileDialog1.FileName))
                        {
                            // On success, the first car becomes active when any exist. With no
                            // cars, the ID is left as it was.
                            if (Data.CarCount > 0) Config.ActiveCarID = 0;
                            MessageBox.Show(Config.Language.Translate("Importing database done."), Config.Language.Translate("Import done."), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                        else MessageBox.Show(Config.Language.Translate("Error loading backup file!"), Config.Language.Translate("Error!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // Index 2: the CSV file is handed to CSVImportForm by name, and the form
                        // is redrawn once that dialog closes.
                        CSVImportForm csvif = new CSVImportForm();
                        csvif.SetFilename(openFileDialog1.FileName);
                        csvif.ShowDialog();
                        csvif.Dispose();
                        Refresh();
                    }
                }
            }

        }

        private void miChangeLanguage_Click(object sender, EventArgs e)
        {
            // Program.lcd is a language chooser shared through Program and created on first use
            // from Config.LangIDs.
            if (Program.lcd == null) Program.lcd = new MASPware.Windows.Forms.LanguageChooserDialog(Config.LangIDs);
            Program.lcd.ShowDialog();

            // Whatever the chooser reports as SelectedLanguage becomes Config.LangID. LocalizeForm
            // then rewrites the texts of this form and of every created tab.
            Config.LangID = Program.lcd.SelectedLanguage;
            LocalizeForm();
        }

        /// <summary>
        /// After each call, the main menu holds two top-level entries: the current tab's own menu
        /// first, then the shared miMenu.
        /// </summary>
        private void ChangeMenu(MenuItem mi)
        {
            this.mainMenu1.MenuItems.Clear();
            this.mainMenu1.MenuItems.Add(mi);
            this.mainMenu1.MenuItems.Add(this.miMenu);
        }

        /// <summary>
        /// Called by htib when an item becomes active, and called directly by Load with
        /// Config.LastTabID. The id is stored first so Load can reopen this tab. The ids map as 0
        /// summary, 1 fill-ups, 2 expenses, 3 appointments, 4 logbook, 5 checklist. An id outside 0
        /// to 5 changes no tab or menu but still hides the title card.
        /// </summary>
        private void htib_ActiveItemChanged(int id)
        {
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();

            Config.LastTabID = id;
            switch (id)
            {
                case 0:  //summary
                    // Each case builds its tab only once, installs the tab's menu, and then brings
                    // the tab to the front through ChangeTab.
                    if(summary_TAB==null) summary_TAB=new Tabs.Summary.Summary_TAB();
                    ChangeMenu(summary_TAB.GetTabMenu());
                    ChangeTab(summary_TAB);
                    break;
                case 1:
                    if (fillups_TAB == null) fillups_TAB = new Tabs.Fillups.Fillups_TAB();
                    ChangeMenu(fillups_TAB.GetTabMenu());
                    ChangeTab(fillups_TAB);
                    break;
                case 2:
                    if (expenses_TAB == null) expenses_TAB = new Tabs.Expenses.Expenses_TAB();
                    ChangeMenu(expenses_TAB.GetTabMenu());
                    ChangeTab(expenses_TAB);
                    break;
                case 3:
                    if (appointments_TAB == null) appointments_TAB = new Tabs.Appointments.Appointments_TAB();
                    ChangeMenu(appointments_TAB.GetTabMenu());
                    ChangeTab(appointments_TAB);
                    break;
                case 4:
                    if (logbook_TAB == null) logbook_TAB = new Tabs.Logbook.Logbook_TAB();
                    ChangeMenu(logbook_TAB.GetTabMenu());
                    ChangeTab(logbook_TAB);
                    break;
                case 5:
                    if (checklist_TAB == null) checklist_TAB = new Tabs.Checklist.Checklist_TAB();
                    ChangeMenu(checklist_TAB.GetTabMenu());
                    ChangeTab(checklist_TAB);
                    break;
            }

            Cursor.Current = Cursors.Default;
            Cursor.Hide();

            // Hides the title card shown by htib_ActiveItemSelected, leaving the chosen tab in
            // view.
            moduleAnnouncer.Hide();
        }

        /// <summary>
        /// Shows the full-form card with the chosen item's title and subtitle. All tabs are
        /// disabled first, so none takes input while the card covers them. BringToFront puts the
        /// card above the tabs, and Refresh paints it at once.
        /// </summary>
        private void htib_ActiveItemSelected(int id)
        {
            PauseInvisibleTabs();
            moduleAnnouncer.Title = htib.Items[id].Title;
            moduleAnnouncer.Subtitle = htib.Items[id].Subtitle;
            moduleAnnouncer.BringToFront();
            moduleAnnouncer.Show();
            moduleAnnouncer.Refresh();
        }
        
        /// <summary>
        /// Every text comes from Config.Language.Translate, keyed by its English wording. Created
        /// tabs localize themselves first; then the bar items and the menu items get their texts.
        /// Separator items keep "-".
        /// </summary>
        private void LocalizeForm()
        {
            if (summary_TAB != null) summary_TAB.Localize(); 
            if (fillups_TAB != null) fillups_TAB.Localize();
            if (expenses_TAB != null) expenses_TAB.Localize();
            if (appointments_TAB != null) appointments_TAB.Localize();
            if (logbook_TAB != null) logbook_TAB.Localize();
            if (checklist_TAB != null) checklist_TAB.Localize();

            this.tibi_summary.Title = Config.Language.Translate("Summary");
            this.tibi_summary.Subtitle = Config.Language.Translate("Shows all important values at once");

            this.tibi_fillups.Title= Config.Language.Translate("Fill-Ups");
            this.tibi_fillups.Subtitle = Config.Language.Translate("View and manage all fill ups");

            tibi_expenses.Title = Config.Language.Translate("Expenses");
            tibi_expenses.Subtitle = Config.Language.Translate("View and manage additional expenses");

            tibi_appointments.Title = Config.Language.Translate("Appointments");
            tibi_appointments.Subtitle = Config.Language.Translate("View and manage appointments");

            tibi_logbook.Title = Config.Language.Translate("Logbook");
            tibi_logbook.Subtitle = Config.Language.Translate("Manage vehicles logbook");

            tibi_checklist.Title = Config.Language.Translate("Checklist");
            tibi_checklist.Subtitle = Config.Language.Translate("View and manage checklist entries");

            miMenu.Text = Config.Language.Translate("Menu");
            miExit.Text = Config.Language.Translate("Exit");
            miToggleFullscreen.Text = Config.Language.Translate("Toggle fullscreen");

            miSettings.Text = Config.Language.Translate("Settings");
            miSettingsProgram.Text = Config.Language.Translate("Program settings");
            miSettingsFilters.Text = Config.Language.Translate("Global filter settings");
            miSettingsCategories.Text = Config.Language.Translate("Global categories");
            
            miBackup.Text = Config.Language.Translate("Backups");
            miBackupBackup.Text = Config.Language.Translate("Backup to file");
            miBackupRestore.Text = Config.Language.Translate("Restore from file");
            miBackupImport.Text = Config.Language.Translate("Import from file");

            miVehicle.Text = Config.Language.Translate("Vehicle");
            miVehicleChange.Text = Config.Language.Translate("Switch");
            miVehicleSepa1.Text = "-";
            miVehicleAdd.Text = Config.Language.Translate("Add vehicle");
            miVehicleEdit.Text = Config.Language.Translate("Edit vehicle");
            miVehicleDelete.Text = Config.Language.Translate("Delete vehicle");
            miVehicleSepa2.Text = "-";
            miVehicleCategories.Text = Config.Language.Translate("Vehicle categories");
            miVehicleFilter.Text = Config.Language.Translate("Vehicle filter settings");

            
            miChangeLanguage.Text = Config.Language.Translate("Change language");

            miSettings.Text = Config.Language.Translate("Settings");
            miAbout.Text = Config.Language.Translate("About");
            miSepa1.Text = "-";
            miSepa2.Text = "-";
                   

        }

        /// <summary>
        /// Makes newc the only enabled tab. All created tabs are disabled, then newc is enabled and
        /// brought to the front, above the title card and the other tabs.
        /// </summary>
        private void ChangeTab(Control newc)
        {
            this.SuspendLayout();

            PauseInvisibleTabs();
            bool found=false;
            // Finds newc by reference among the form's controls, so a tab that was added once is
            // never added again.
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] == newc)
                {
                    Controls[i].Enabled = true;
                    Controls[i].BringToFront();                    
                    found = true;
                    break;
                }
            }

            // On first display, the tab is added to Controls and docked to fill the form.
            if (!found)
            {
                this.Controls.Add(newc);
                newc.Dock = DockStyle.Fill;
                newc.Enabled = true;
                newc.BringToFront();
            }

            // Layout was suspended for the swap. ResumeLayout(false) resumes it without forcing an
            // immediate layout pass.
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disables every tab built so far. ChangeTab re-enables the one it shows, so only the
        /// front tab takes input.
        /// </summary>
        private void PauseInvisibleTabs()
        {
            if (summary_TAB != null) summary_TAB.Enabled = false;
            if (fillups_TAB != null) fillups_TAB.Enabled = false;
            if (expenses_TAB != null) expenses_TAB.Enabled = false;
            if (appointments_TAB != null) appointments_TAB.Enabled = false;
            if (logbook_TAB != null) logbook_TAB.Enabled = false;
            if (checklist_TAB != null) checklist_TAB.Enabled = false;
        }

        /// <summary>
        /// A tap on the top bar opens the shared vehicle chooser. Unlike the menu path, no
        /// selection is preset, so the chooser opens with whatever it held last.
        /// </summary>
        private void TBCV_MouseDown(object sender, MouseEventArgs e)
        {
            if (dialog_vehiclechooser == null) dialog_vehiclechooser = new VehicleChooser();
            dialog_vehiclechooser.ShowDialog();
            Config.ActiveCarID = dialog_vehiclechooser.SelectedCarID;
        }
               
        /// <summary>
        /// Start-up order: disable tabs, apply the stored window mode, restore the last tab, show
        /// the registration dialog if Config asks for it, redraw, and only then hide the splash and
        /// activate the form.
        /// </summary>
        private void AutoManagerForm_Load(object sender, EventArgs e)
        {
            PauseInvisibleTabs();

            SetMaximized(Config.StartMaximized);
                        
            // The bar's active item is set first. htib_ActiveItemChanged is then called directly,
            // so the tab is built and its menu installed.
            htib.ActiveID = Config.LastTabID;
            htib_ActiveItemChanged(Config.LastTabID);

            

            if (Config.ShowUnregisteredMessage())
            {
                Register.RegisterForm dialog_register = new Register.RegisterForm();
                dialog_register.ShowDialog();
                // The registration code is stored only when the dialog returns a non-empty one.
                if (dialog_register.GetRegistrationCode().Length > 0) Config.RegistrationCode = dialog_register.GetRegistrationCode();
                dialog_register.Dispose();
            }
            this.Refresh();

            if (Config.EffectSoundsEnabled)
            {
                Media.PlaySoundEffect(Media.EffectSound.Start);
                // With sounds on, the start sound gets two seconds, during which Program.splash
                // stays up.
                Thread.Sleep(2000);
            }

            Program.splash.Hide();
            this.Activate();
        }

        private void AutoManagerForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The end splash is shown and painted before the saves. The two-second pause then runs
            // with the wait cursor shown.
            EndSplash es = new EndSplash();
            es.Show();
            es.Refresh();

            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();
            Thread.Sleep(2000);
            // DoEvents between the steps keeps the splash and cursor repainting. A failed save
            // never stops the app from closing, nor the saves after it; it is told at the end.
            bool saved = true;
            // Save order: settings, then the main database, then the auto-backup. A false return
            // only clears saved, while Config.Save has its own catch.
            try
            {
                Application.DoEvents();
                try { Config.Save(); }
                catch (Exception) { saved = false; }
                Application.DoEvents();
                if (!Data.SaveDatabase()) saved = false;
                Application.DoEvents();
                // The auto-backup runs only when enabled. It uses the same Data.SaveDatabase(path)
                // call as a manual backup, with Config.AutoBackupFilename as the path.
                if (Config.AutoBackupEnabled && !Data.SaveDatabase(Config.AutoBackupFilename)) saved = false;
            }
            catch (Exception) { saved = false; }
            // Cursor and splash are cleared before the error box, so any failure message appears
            // with neither of them left on screen.
            Cursor.Current = Cursors.Default;
            Cursor.Hide();
            es.Hide();
            if (!saved) MessageBox.Show(Config.Language.Translate("Saving data failed! Please check file permissions!"), Config.Language.Translate("Error!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
    
    }


}
