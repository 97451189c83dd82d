/*
 * Settings dialog that copies the static Config values into its controls when built and writes
 * them back later. Currency, volume unit, sounds, vibration and auto-backup reach Config only when
 * Save is clicked. Consumption type, auto-update and the database path are written at once by
 * event handlers, and the path change also calls Config.Save(). Cancel only closes the form, so
 * values already written by those handlers stay in Config.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AutoManager_core;

namespace AutoManager_WM
{
    public class SettingsForm : Form
    {
        #region Fields

        private MainMenu mainMenu1;
        private MenuItem MI_save;
        private MenuItem MI_cancel;
        private TabControl TCTRL;
        private TabPage TP_regional;
        private TabPage TP_general;
        private Panel panel5;
        private CheckBox CHB_syssounds;
        private OpenNETCF.Windows.Forms.GroupBox GRPB_volumeunit;
        private RadioButton RAB_impgal;
        private RadioButton RAB_usgal;
        private RadioButton RAB_liter;
        private OpenNETCF.Windows.Forms.GroupBox GRB_dbpath;
        private TextBox TB_pathto;
        /// <summary>
        /// Shared by the database and backup pickers, so each picker sets its own Filter and
        /// FileName before showing it.
        /// </summary>
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private TabPage TP_autoupdate;
        private Label LBL_autoupdate_info;
        private CheckBox CHB_autoupdate;
        private Panel panel1;
        private OpenNETCF.Windows.Forms.GroupBox GRPB_currency;
        private TextBox TB_sign;
        private Label LBL_sign;
        private TextBox TB_shortname;
        private Label LBL_shortname;
        private TextBox TB_name;
        private Label LBL_name;
        private MASPware.Windows.Forms.DialogHeader DH;
        private Button BTN_dbpath_search;
        private TabPage TP_autobackup;
        private Label LBL_autobackup_info;
        private OpenNETCF.Windows.Forms.GroupBox GRB_autobackup;
        private TextBox TB_autobackup_fn;
        private CheckBox CHB_autobackup;
        private Button BTN_autobackup_search;
        private CheckBox CHB_touchenabled;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Initialisiert das Control
        /// </summary>
        public SettingsForm()
        {
            // Must run first: LocalizeForm and the assignments below use controls created here,
            // and the CheckedChanged handlers it attaches fire during the loading that follows.
            InitializeComponent();
            // formular lokalisieren
            LocalizeForm();

            // einstellungen sichtbar machen
            TB_name.Text = Config.StandardCurrency.Name;
            TB_shortname.Text = Config.StandardCurrency.ShortName;
            TB_sign.Text = Config.StandardCurrency.Sign;

            // All three are cleared before one is checked. Because the handlers are already wired,
            // checking a button here also sets Config.StandardConsumptionType to match the stored
            // unit.
            RAB_liter.Checked = false;
            RAB_impgal.Checked = false;
            RAB_usgal.Checked = false;

            switch (Config.StandardVolumeUnit)
            {
                case FillUp.VolumeUnits.ImperialGallon:
                    RAB_impgal.Checked = true;
                    break;
                case FillUp.VolumeUnits.Litre:
                    RAB_liter.Checked = true;
                    break;
                case FillUp.VolumeUnits.USGallon:
                    RAB_usgal.Checked = true;
                    break;
                // An unknown stored unit falls back to litres.
                default:
                    RAB_liter.Checked = true;
                    break;
            }
            CHB_syssounds.Checked = Config.EffectSoundsEnabled;
            CHB_touchenabled.Checked = Config.TouchVibrateEnabled;
            TB_pathto.Text = Config.PathToDB;

            // Assigning Checked can raise CheckStateChanged, which writes the same value straight
            // back to Config.
            CHB_autoupdate.Checked = Config.AutoUpdateEnabled;
            // On the "WMM" platform the stored auto-update value is still shown, but the user
            // cannot change it.
            if (Config.OwnVersion.Platform.Equals("WMM"))
            {
                CHB_autoupdate.Enabled = false;
                LBL_autoupdate_info.Enabled = false;
            }

            CHB_autobackup.Checked = Config.AutoBackupEnabled;
            // Set here too, as an unchanged box raises no event.
            GRB_autobackup.Enabled = CHB_autobackup.Checked;
            TB_autobackup_fn.Text = Config.AutoBackupFilename;
        }

        /// <summary>
        /// Übersetzt diese Form in die aktuelle Sprache
        /// </summary>
        private void LocalizeForm()
        {
            // menu
            MI_cancel.Text = Config.Language.Translate("Cancel");
            MI_save.Text = Config.Language.Translate("Save");

            // form
            this.DH.Text = Config.Language.Translate("Program settings");
            this.LBL_autobackup_info.Text = Config.Language.Translate("When Auto Backup is enabled, DorsaVia AutoManager makes an automated backup of the database on every program exit.");

            // 1. register
            TP_regional.Text = Config.Language.Translate("Regional");
            LBL_name.Text = Config.Language.Translate("Name of currency");
            LBL_shortname.Text = Config.Language.Translate("Shortname");
            LBL_sign.Text = Config.Language.Translate("Currency sign");
            GRPB_volumeunit.Text = Config.Language.Translate("Standard fill-up unit");
            GRPB_currency.Text = Config.Language.Translate("Currency values");
            RAB_impgal.Text = Config.Language.Translate("Imperial gallon");
            RAB_liter.Text = Config.Language.Translate("Litre");
            RAB_usgal.Text = Config.Language.Translate("US gallon");

            // 2. register
            TP_general.Text = Config.Language.Translate("General");
            CHB_syssounds.Text = Config.Language.Translate("Enable sounds?");
            CHB_touchenabled.Text = Config.Language.Translate("Enable touch vibrate?");
            GRB_dbpath.Text = Config.Language.Translate("Path to database");

            // 3. register
            CHB_autoupdate.Text = Config.Language.Translate("AutoUpdate enabled?");
            LBL_autoupdate_info.Text = Config.Language.Translate("If enabled, DorsaVia AutoManager will search for a new version on every program start, when internet connection is available.");
            // 4. register
            GRB_autobackup.Text = Config.Language.Translate("Path to database");
            CHB_autobackup.Text = Config.Language.Translate("Enable Auto Backup");
        }

        #region Events

        private void MI_save_Click(object sender, EventArgs e)
        {
            // The currency is replaced only when all three trimmed fields are non-empty. Otherwise
            // the warning is shown, the old currency is kept, and the rest of the save still runs
            // and the form closes.
            if (TB_name.Text.Trim().Length > 0 && TB_shortname.Text.Trim().Length > 0 && TB_sign.Text.Trim().Length > 0)
                Config.StandardCurrency = new Currency(TB_name.Text.Trim(), TB_shortname.Text.Trim(), TB_sign.Text.Trim(), 0);
            else
                MessageBox.Show(Config.Language.Translate("Please recheck your currency settings"), Config.Language.Translate("Values missing"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            
            // These are independent ifs. The buttons share one group box, so at most one is
            // checked; if none is, the unit stays as it was.
            if (RAB_impgal.Checked)
                Config.StandardVolumeUnit = FillUp.VolumeUnits.ImperialGallon;
            if (RAB_liter.Checked)
                Config.StandardVolumeUnit = FillUp.VolumeUnits.Litre;
            if (RAB_usgal.Checked)
                Config.StandardVolumeUnit = FillUp.VolumeUnits.USGallon;

            Config.EffectSoundsEnabled = CHB_syssounds.Checked;
            Config.TouchVibrateEnabled = CHB_touchenabled.Checked;
            
            // Turning backup off leaves the stored filename untouched, so re-enabling it later
            // restores the old path.
            if (CHB_autobackup.Checked)
            {
                Config.AutoBackupEnabled = true;
                Config.AutoBackupFilename = TB_autobackup_fn.Text.Trim();
            }
            else
            {
                Config.AutoBackupEnabled = false;
            }

            this.Close();
        }

        /// <summary>
        /// Nothing is reverted here. Consumption type, auto-update and database path changes made
        /// by the handlers remain in Config.
        /// </summary>
        private void MI_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, so only the newly checked button writes.
        /// Litres maps to litres per 100 km.
        /// </summary>
        private void RAB_liter_CheckedChanged(object sender, EventArgs e)
        {
            if (RAB_liter.Checked)
                Config.StandardConsumptionType = Car.ConsumptionTypes.LitersOn100km;
        }

        /// <summary>
        /// US gallon maps to US miles per gallon.
        /// </summary>
        private void RAB_usgal_CheckedChanged(object sender, EventArgs e)
        {
            if (RAB_usgal.Checked)
                Config.StandardConsumptionType = Car.ConsumptionTypes.MilesPerGallonUS;
        }

        /// <summary>
        /// Imperial gallon maps to UK miles per gallon.
        /// </summary>
        private void RAB_impgal_CheckedChanged(object sender, EventArgs e)
        {
            if (RAB_impgal.Checked)
                Config.StandardConsumptionType = Car.ConsumptionTypes.MilesPerGallonUK;            
        }

        /// <summary>
        /// Written at once, not on Save, so Cancel does not undo it.
        /// </summary>
        private void CHB_autoupdate_CheckStateChanged(object sender, EventArgs e)
        {
            Config.AutoUpdateEnabled = CHB_autoupdate.Checked;
        }

        /// <summary>
        /// Click handler of BTN_dbpath_search. The dialog opens on the current database file, but
        /// only the directory of the chosen file is used.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = Config.PathToDB + Data.dbfilename;
            saveFileDialog1.Filter = "DorsaVia AutoManager " + Config.Language.Translate("Database") + "|AutoManager.db";

            if (DialogResult.OK == saveFileDialog1.ShowDialog())
            {
                string old = Config.PathToDB;
                string selected = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);

                // Nothing happens when the chosen directory equals the current path, e.g. old "\A"
                // and selected "\A".
                if (!(selected.CompareTo(old) == 0 && old.Length == selected.Length))
                {
                    Config.PathToDB = selected;

                    // Reading the path back after assigning shows whether Config accepted it. If
                    // it still equals the old value (old "\A", selected "\B", read back "\A"), the
                    // error is shown. Otherwise the textbox shows the new path and the
                    // configuration is saved at once.
                    if (Config.PathToDB.CompareTo(old) == 0)
                    {
                        MessageBox.Show(Config.Language.Translate("Error changing database path!"), Config.Language.Translate("Error!"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        TB_pathto.Text = Config.PathToDB;
                        Config.Save();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Only the text box changes here. Config.AutoBackupFilename is written on Save, and only
        /// if backup is enabled.
        /// </summary>
        private void BTN_autobackup_search_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "AutoManager Backup-File|*.AMB";
            saveFileDialog1.FileName = TB_autobackup_fn.Text;
            DialogResult dr = saveFileDialog1.ShowDialog();
            // Brings this form back to the front after the file dialog closes.
            this.Activate();
            if (dr == DialogResult.OK)
            {
                TB_autobackup_fn.Text = saveFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Keeps the path picker usable only while auto-backup is checked.
        /// </summary>
        private void CHB_autobackup_CheckStateChanged(object sender, EventArgs e)
        {
            if (CHB_autobackup.Checked)
            {
                this.GRB_autobackup.Enabled = true;
                return;
            }
            this.GRB_autobackup.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four tabs and their controls and attaches the event handlers. The default
        /// texts set here are replaced by LocalizeForm and the constructor. TB_pathto and
        /// TB_autobackup_fn are read-only, so only the two "&lt;" picker buttons can change them.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.MI_save = new MenuItem();
            this.MI_cancel = new MenuItem();
            this.TCTRL = new TabControl();
            this.TP_general = new TabPage();
            this.panel5 = new Panel();
            this.CHB_touchenabled = new CheckBox();
            this.GRPB_volumeunit = new OpenNETCF.Windows.Forms.GroupBox();
            this.RAB_impgal = new RadioButton();
            this.RAB_usgal = new RadioButton();
            this.RAB_liter = new RadioButton();
            this.GRB_dbpath = new OpenNETCF.Windows.Forms.GroupBox();
            this.BTN_dbpath_search = new Button();
            this.TB_pathto = new TextBox();
            this.CHB_syssounds = new CheckBox();
            this.TP_regional = new TabPage();
            this.panel1 = new Panel();
            this.GRPB_currency = new OpenNETCF.Windows.Forms.GroupBox();
            this.TB_sign = new TextBox();
            this.LBL_sign = new Label();
            this.TB_shortname = new TextBox();
            this.LBL_shortname = new Label();
            this.TB_name = new TextBox();
            this.LBL_name = new Label();
            this.TP_autoupdate = new TabPage();
            this.LBL_autoupdate_info = new Label();
            this.CHB_autoupdate = new CheckBox();
            this.TP_autobackup = new TabPage();
            this.LBL_autobackup_info = new Label();
            this.GRB_autobackup = new OpenNETCF.Windows.Forms.GroupBox();
            this.BTN_autobackup_search = new Button();
            this.TB_autobackup_fn = new TextBox();
            this.CHB_autobackup = new CheckBox();
            this.saveFileDialog1 = new SaveFileDialog();
            this.openFileDialog1 = new OpenFileDialog();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.DH = new MASPware.Windows.Forms.DialogHeader();
            this.TCTRL.SuspendLayout();
            this.TP_general.SuspendLayout();
            this.panel5.SuspendLayout();
            this.GRPB_volumeunit.SuspendLayout();
            this.GRB_dbpath.SuspendLayout();
            this.TP_regional.SuspendLayout();
            this.panel1.SuspendLayout();
            this.GRPB_currency.SuspendLayout();
            this.TP_autoupdate.SuspendLayout();
            this.TP_autobackup.SuspendLayout();
            this.GRB_autobackup.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.MI_save);
            this.mainMenu1.MenuItems.Add(this.MI_cancel);
            // 
            // MI_save
            // 
            this.MI_save.Text = "Save";
            this.MI_save.Click += new EventHandler(this.MI_save_Click);
            // 
            // MI_cancel
            // 
            this.MI_cancel.Text = "Cancel";
            this.MI_cancel.Click += new EventHandler(this.MI_cancel_Click);
            // 
            // TCTRL
            // 
            this.TCTRL.Controls.Add(this.TP_general);
            this.TCTRL.Controls.Add(this.TP_regional);
            this.TCTRL.Controls.Add(this.TP_autoupdate);
            this.TCTRL.Controls.Add(this.TP_autobackup);
            this.TCTRL.Dock = DockStyle.Fill;
            this.TCTRL.Location = new Point(0, 26);
            this.TCTRL.Name = "TCTRL";
            this.TCTRL.SelectedIndex = 0;
            this.TCTRL.Size = new Size(240, 242);
            this.TCTRL.TabIndex = 1;
            // 
            // TP_general
            // 
            this.TP_general.AutoScroll = true;
            this.TP_general.BackColor = Color.FromArgb(222, 222, 222);
            this.TP_general.Controls.Add(this.panel5);
            this.TP_general.Location = new Point(0, 0);
            this.TP_general.Name = "TP_general";
            this.TP_general.Size = new Size(240, 219);
            this.TP_general.Text = "Fill-Ups";
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.BackColor = Color.White;
            this.panel5.Controls.Add(this.CHB_touchenabled);
            this.panel5.Controls.Add(this.GRPB_volumeunit);
            this.panel5.Controls.Add(this.GRB_dbpath);
            this.panel5.Controls.Add(this.CHB_syssounds);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(240, 219);
            // 
            // CHB_touchenabled
            // 
            this.CHB_touchenabled.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.CHB_touchenabled.Location = new Point(3, 21);
            this.CHB_touchenabled.Name = "CHB_touchenabled";
            this.CHB_touchenabled.Size = new Size(234, 20);
            this.CHB_touchenabled.TabIndex = 2;
            this.CHB_touchenabled.Text = "Enable touchvibrate";
            // 
            // GRPB_volumeunit
            // 
            this.GRPB_volumeunit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.GRPB_volumeunit.BackColor = Color.White;
            this.GRPB_volumeunit.Controls.Add(this.RAB_impgal);
            this.GRPB_volumeunit.Controls.Add(this.RAB_usgal);
            this.GRPB_volumeunit.Controls.Add(this.RAB_liter);
            this.GRPB_volumeunit.ForeColor = SystemColors.ControlText;
            this.GRPB_volumeunit.Location = new Point(3, 89);
            this.GRPB_volumeunit.Name = "GRPB_volumeunit";
            this.GRPB_volumeunit.Size = new Size(234, 103);
            this.GRPB_volumeunit.TabIndex = 0;
            // 
            // RAB_impgal
            // 
            this.RAB_impgal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.RAB_impgal.Location = new Point(7, 74);
            this.RAB_impgal.Name = "RAB_impgal";
            this.RAB_impgal.Size = new Size(221, 20);
            this.RAB_impgal.TabIndex = 2;
            this.RAB_impgal.Text = "Imperial gallon";
            this.RAB_impgal.CheckedChanged += new EventHandler(this.RAB_impgal_CheckedChanged);
            // 
            // RAB_usgal
            // 
            this.RAB_usgal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.RAB_usgal.Location = new Point(7, 48);
            this.RAB_usgal.Name = "RAB_usgal";
            this.RAB_usgal.Size = new Size(221, 20);
            this.RAB_usgal.TabIndex = 1;
            this.RAB_usgal.Text = "US gallon";
            this.RAB_usgal.CheckedChanged += new EventHandler(this.RAB_usgal_CheckedChanged);
            // 
            // RAB_liter
            // 
            this.RAB_liter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.RAB_liter.Location = new Point(7, 22);
            this.RAB_liter.Name = "RAB_liter";
            this.RAB_liter.Size = new Size(221, 20);
            this.RAB_liter.TabIndex = 0;
            this.RAB_liter.Text = "Liter";
            this.RAB_liter.CheckedChanged += new EventHandler(this.RAB_liter_CheckedChanged);
            // 
            // GRB_dbpath
            // 
            this.GRB_dbpath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.GRB_dbpath.BackColor = Color.White;
            this.GRB_dbpath.Controls.Add(this.BTN_dbpath_search);
            this.GRB_dbpath.Controls.Add(this.TB_pathto);
            this.GRB_dbpath.ForeColor = SystemColors.ControlText;
            this.GRB_dbpath.Location = new Point(3, 41);
            this.GRB_dbpath.Name = "GRB_dbpath";
            this.GRB_dbpath.Size = new Size(234, 46);
            this.GRB_dbpath.TabIndex = 1;
            // 
            // BTN_dbpath_search
            // 
            this.BTN_dbpath_search.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BTN_dbpath_search.BackColor = Color.FromArgb(175, 175, 175);
            this.BTN_dbpath_search.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.BTN_dbpath_search.ForeColor = Color.Black;
            this.BTN_dbpath_search.Location = new Point(208, 18);
            this.BTN_dbpath_search.Name = "BTN_dbpath_search";
            this.BTN_dbpath_search.Size = new Size(21, 21);
            this.BTN_dbpath_search.TabIndex = 1;
            this.BTN_dbpath_search.Text = "<";
            this.BTN_dbpath_search.Click += new EventHandler(this.button1_Click);
            // 
            // TB_pathto
            // 
            this.TB_pathto.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TB_pathto.Location = new Point(7, 18);
            this.TB_pathto.Name = "TB_pathto";
            this.TB_pathto.ReadOnly = true;
            this.TB_pathto.Size = new Size(195, 21);
            this.TB_pathto.TabIndex = 0;
            // 
            // CHB_syssounds
            // 
            this.CHB_syssounds.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.CHB_syssounds.Location = new Point(3, 3);
            this.CHB_syssounds.Name = "CHB_syssounds";
            this.CHB_syssounds.Size = new Size(234, 20);
            this.CHB_syssounds.TabIndex = 0;
            this.CHB_syssounds.Text = "Enable systemsounds?";
            // 
            // TP_regional
            // 
            this.TP_regional.BackColor = Color.FromArgb(222, 222, 222);
            this.TP_regional.Controls.Add(this.panel1);
            this.TP_regional.Location = new Point(0, 0);
            this.TP_regional.Name = "TP_regional";
            this.TP_regional.Size = new Size(232, 216);
            this.TP_regional.Text = "Regional";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.GRPB_currency);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(232, 216);
            // 
            // GRPB_currency
            // 
            this.GRPB_currency.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.GRPB_currency.BackColor = Color.White;
            this.GRPB_currency.Controls.Add(this.TB_sign);
            this.GRPB_currency.Controls.Add(this.LBL_sign);
            this.GRPB_currency.Controls.Add(this.TB_shortname);
            this.GRPB_currency.Controls.Add(this.LBL_shortname);
            this.GRPB_currency.Controls.Add(this.TB_name);
            this.GRPB_currency.Controls.Add(this.LBL_name);
            this.GRPB_currency.ForeColor = SystemColors.ControlText;
            this.GRPB_currency.Location = new Point(3, 3);
            this.GRPB_currency.Name = "GRPB_currency";
            this.GRPB_currency.Size = new Size(226, 98);
            this.GRPB_currency.TabIndex = 2;
            // 
            // TB_sign
            // 
            this.TB_sign.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TB_sign.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.TB_sign.Location = new Point(118, 70);
            this.TB_sign.Name = "TB_sign";
            this.TB_sign.Size = new Size(102, 19);
            this.TB_sign.TabIndex = 12;
            this.TB_sign.Text = "$";
            // 
            // LBL_sign
            // 
            this.LBL_sign.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.LBL_sign.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.LBL_sign.Location = new Point(118, 55);
            this.LBL_sign.Name = "LBL_sign";
            this.LBL_sign.Size = new Size(102, 21);
            this.LBL_sign.Text = "Sign";
            // 
            // TB_shortname
            // 
            this.TB_shortname.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.TB_shortname.Location = new Point(5, 70);
            this.TB_shortname.Name = "TB_shortname";
            this.TB_shortname.Size = new Size(100, 19);
            this.TB_shortname.TabIndex = 11;
            this.TB_shortname.Text = "USD";
            // 
            // LBL_shortname
            // 
            this.LBL_shortname.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.LBL_shortname.Location = new Point(5, 55);
            this.LBL_shortname.Name = "LBL_shortname";
            this.LBL_shortname.Size = new Size(100, 21);
            this.LBL_shortname.Text = "Shortname";
            // 
            // TB_name
            // 
            this.TB_name.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TB_name.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.TB_name.Location = new Point(5, 30);
            this.TB_name.Name = "TB_name";
            this.TB_name.Size = new Size(215, 19);
            this.TB_name.TabIndex = 10;
            this.TB_name.Text = "US Dollar";
            // 
            // LBL_name
            // 
            this.LBL_name.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.LBL_name.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.LBL_name.Location = new Point(5, 15);
            this.LBL_name.Name = "LBL_name";
            this.LBL_name.Size = new Size(216, 21);
            this.LBL_name.Text = "Name of currency";
            // 
            // TP_autoupdate
            // 
            this.TP_autoupdate.BackColor = Color.White;
            this.TP_autoupdate.Controls.Add(this.LBL_autoupdate_info);
            this.TP_autoupdate.Controls.Add(this.CHB_autoupdate);
            this.TP_autoupdate.Location = new Point(0, 0);
            this.TP_autoupdate.Name = "TP_autoupdate";
            this.TP_autoupdate.Size = new Size(240, 219);
            this.TP_autoupdate.Text = "AutoUpdate";
            // 
            // LBL_autoupdate_info
            // 
            this.LBL_autoupdate_info.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LBL_autoupdate_info.Location = new Point(3, 26);
            this.LBL_autoupdate_info.Name = "LBL_autoupdate_info";
            this.LBL_autoupdate_info.Size = new Size(234, 193);
            this.LBL_autoupdate_info.Text = "label1";
            // 
            // CHB_autoupdate
            // 
            this.CHB_autoupdate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.CHB_autoupdate.Location = new Point(3, 3);
            this.CHB_autoupdate.Name = "CHB_autoupdate";
            this.CHB_autoupdate.Size = new Size(234, 20);
            this.CHB_autoupdate.TabIndex = 2;
            this.CHB_autoupdate.Text = "checkBox1";
            this.CHB_autoupdate.CheckStateChanged += new EventHandler(this.CHB_autoupdate_CheckStateChanged);
            // 
            // TP_autobackup
            // 
            this.TP_autobackup.Controls.Add(this.LBL_autobackup_info);
            this.TP_autobackup.Controls.Add(this.GRB_autobackup);
            this.TP_autobackup.Controls.Add(this.CHB_autobackup);
            this.TP_autobackup.Location = new Point(0, 0);
            this.TP_autobackup.Name = "TP_autobackup";
            this.TP_autobackup.Size = new Size(232, 216);
            this.TP_autobackup.Text = "AutoBackup";
            // 
            // LBL_autobackup_info
            // 
            this.LBL_autobackup_info.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LBL_autobackup_info.Location = new Point(3, 80);
            this.LBL_autobackup_info.Name = "LBL_autobackup_info";
            this.LBL_autobackup_info.Size = new Size(226, 136);
            this.LBL_autobackup_info.Text = "label1";
            // 
            // GRB_autobackup
            // 
            this.GRB_autobackup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.GRB_autobackup.BackColor = Color.White;
            this.GRB_autobackup.Controls.Add(this.BTN_autobackup_search);
            this.GRB_autobackup.Controls.Add(this.TB_autobackup_fn);
            this.GRB_autobackup.ForeColor = SystemColors.ControlText;
            this.GRB_autobackup.Location = new Point(3, 27);
            this.GRB_autobackup.Name = "GRB_autobackup";
            this.GRB_autobackup.Size = new Size(226, 46);
            this.GRB_autobackup.TabIndex = 4;
            // 
            // BTN_autobackup_search
            // 
            this.BTN_autobackup_search.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BTN_autobackup_search.BackColor = Color.FromArgb(175, 175, 175);
            this.BTN_autobackup_search.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.BTN_autobackup_search.Location = new Point(200, 18);
            this.BTN_autobackup_search.Name = "BTN_autobackup_search";
            this.BTN_autobackup_search.Size = new Size(21, 21);
            this.BTN_autobackup_search.TabIndex = 7;
            this.BTN_autobackup_search.Text = "<";
            this.BTN_autobackup_search.Click += new EventHandler(this.BTN_autobackup_search_Click);
            // 
            // TB_autobackup_fn
            // 
            this.TB_autobackup_fn.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TB_autobackup_fn.Location = new Point(7, 18);
            this.TB_autobackup_fn.Name = "TB_autobackup_fn";
            this.TB_autobackup_fn.ReadOnly = true;
            this.TB_autobackup_fn.Size = new Size(187, 21);
            this.TB_autobackup_fn.TabIndex = 6;
            // 
            // CHB_autobackup
            // 
            this.CHB_autobackup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.CHB_autobackup.Location = new Point(3, 3);
            this.CHB_autobackup.Name = "CHB_autobackup";
            this.CHB_autobackup.Size = new Size(226, 20);
            this.CHB_autobackup.TabIndex = 5;
            this.CHB_autobackup.Text = "Enable Auto Backup";
            this.CHB_autobackup.CheckStateChanged += new EventHandler(this.CHB_autobackup_CheckStateChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // DH
            // 
            this.DH.Dock = DockStyle.Top;
            this.DH.Location = new Point(0, 0);
            this.DH.Name = "DH";
            this.DH.Size = new Size(240, 26);
            this.DH.TabIndex = 28;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.TCTRL);
            this.Controls.Add(this.DH);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.Text = "AutoManager";
            this.TCTRL.ResumeLayout(false);
            this.TP_general.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.GRPB_volumeunit.ResumeLayout(false);
            this.GRB_dbpath.ResumeLayout(false);
            this.TP_regional.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.GRPB_currency.ResumeLayout(false);
            this.TP_autoupdate.ResumeLayout(false);
            this.TP_autobackup.ResumeLayout(false);
            this.GRB_autobackup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
