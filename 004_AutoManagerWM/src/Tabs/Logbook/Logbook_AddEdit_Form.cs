/*
 * An editor for log book travels that works in three ways, chosen by the constructor: starting a
 * travel (empty or from a template), closing an active travel, or viewing a finished one. The
 * fields sit on five tabs; AddFields lays them out and creates the labels that Localize then
 * translates, so InitializeComponent must run before Localize and Localize before Fill. Saving
 * either builds a new LogBookEntry and adds it to the active car's log book, or writes the
 * destination data into the existing entry and sets its state to Closed. Viewing disables Save,
 * and an empty purpose is always refused.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AutoManager_core;
using AutoManager_WM.Controls;

namespace AutoManager_WM.Tabs.Logbook
{
    /// <summary>
    /// Form that lets a user start a travel, close an active one or view a finished one
    /// </summary>
    public class Logbook_AddEdit_Form : Form
    {
        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu1;
        private MenuItem MI_save;
        private MenuItem MI_cancel;
        private TopBar_CTRL TBC;
        private TabControl TCTRL;
        private TabPage TP_main;
        private TabPage TP_start;
        private TabPage TP_end;
        private TabPage TP_notes;
        private TabPage TP_cat;
        private TextBox TB_purpose;
        private ComboBox COB_type;
        private TextBox TB_driver;
        private DateTimePicker DTP_start;
        private NumericTextBox TB_start_odometer;
        private TextBox TB_start_name;
        private TextBox TB_start_street;
        private TextBox TB_start_city;
        private DateTimePicker DTP_end;
        private NumericTextBox TB_end_odometer;
        private TextBox TB_end_name;
        private TextBox TB_end_street;
        private TextBox TB_end_city;
        private Notes_CTRL notes_CTRL1;
        private CategorySelector_CTRL CSB;
        /// <summary>
        /// Thirteen labels, one per field on the main, start and destination tabs; AddFields fills
        /// the array and Localize sets the texts by the same indices.
        /// </summary>
        private Label[] labels;

        /// <summary>
        /// The travel being closed or viewed; null for a new one.
        /// </summary>
        private LogBookEntry myEntry = null;

        /// <summary>
        /// Constructor for a new travel
        /// </summary>
        public Logbook_AddEdit_Form() : this(new LogBookEntry("", "", ""))
        {
            // Runs after the chained constructor and replaces the template's start odometer with
            // the car's current one, rounded; for example, 12345.6 becomes 12346.
            TB_start_odometer.DecimalValue = (decimal)Math.Round(Config.ActiveCar.CurrentOdometer);
        }

        /// <summary>
        /// Constructor for a new travel pre-filled from a template (return or continuation trip)
        /// </summary>
        public Logbook_AddEdit_Form(LogBookEntry template)
        {
            // Localize writes labels that AddFields creates inside InitializeComponent, so this
            // order is required.
            InitializeComponent();
            Localize();
            TBC.CarString = Config.ActiveCar.ToString();
            TBC.Header = Config.Language.Translate("Add travel");
            // Copies every template field, including end date and odometer, which the next line
            // then disables.
            Fill(template);
            // The destination may be given now; the travel's end comes when it is closed.
            DTP_end.Enabled = TB_end_odometer.Enabled = false;
        }

        /// <summary>
        /// Constructor for closing an active travel, or viewing a closed or cancelled one
        /// </summary>
        public Logbook_AddEdit_Form(int entryid)
        {
            InitializeComponent();
            Localize();
            myEntry = Config.ActiveCar.LogBook.Entries[entryid];
            TBC.CarString = Config.ActiveCar.ToString();
            Fill(myEntry);
            // Only the destination tab stays editable; everything else is read-only.
            TP_main.Enabled = TP_start.Enabled = TP_notes.Enabled = TP_cat.Enabled = false;
            if (myEntry.mystate == LogBookEntry.State.Active)
            {
                TBC.Header = Config.Language.Translate("Close travel");
                // Suggests now as the end time, and as the end odometer the higher of the start
                // odometer and the car's current odometer; for example, start 1000 and current 950
                // give 1000.
                DTP_end.Value = DateTime.Now;
                TB_end_odometer.DecimalValue = (decimal)Math.Round(Math.Max(myEntry.start_odometer, Config.ActiveCar.CurrentOdometer));
                TCTRL.SelectedTab = TP_end;
            }
            else
            {
                TBC.Header = Config.Language.Translate("View travel");
                // Nothing can be edited and Save is disabled, so Cancel is the only way out.
                TP_end.Enabled = false;
                MI_save.Enabled = false;
            }
        }

        private void Fill(LogBookEntry entry)
        {
            TB_purpose.Text = entry.zweck;
            // The item order in Localize (Private, Business) must match LogBookEntry.Type.
            // Localize fills the items first; on an empty list this index would be out of range.
            COB_type.SelectedIndex = (int)entry.mytype;
            TB_driver.Text = entry.start_user;
            DTP_start.Value = entry.start_datetime;
            // A negative odometer is shown as 0, and values are rounded to whole units.
            TB_start_odometer.DecimalValue = (decimal)Math.Round(Math.Max(entry.start_odometer, 0));
            TB_start_name.Text = entry.start_name;
            TB_start_street.Text = entry.start_strasse;
            TB_start_city.Text = entry.start_ort;
            DTP_end.Value = entry.end_datetime;
            TB_end_odometer.DecimalValue = (decimal)Math.Round(Math.Max(entry.end_odometer, 0));
            TB_end_name.Text = entry.end_name;
            TB_end_street.Text = entry.end_strasse;
            TB_end_city.Text = entry.end_ort;
            notes_CTRL1.Text = entry.notes;
            // The category type is set before the category is selected.
            CSB.SetCategoryType(Category.CategoryTypes.Logbook);
            CSB.SetCategory(entry.category);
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
        /// Sizes labels at 13 to match AddFields offsets: 3 labels on the main tab (0–2), 5 on the
        /// start tab (3–7) and 5 on the destination tab (8–12).
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.MI_save = new MenuItem();
            this.MI_cancel = new MenuItem();
            this.TBC = new TopBar_CTRL();
            this.TCTRL = new TabControl();
            this.TP_main = new TabPage();
            this.TP_start = new TabPage();
            this.TP_end = new TabPage();
            this.TP_notes = new TabPage();
            this.TP_cat = new TabPage();
            this.TB_purpose = new TextBox();
            this.COB_type = new ComboBox();
            this.TB_driver = new TextBox();
            this.DTP_start = new DateTimePicker();
            this.TB_start_odometer = new NumericTextBox();
            this.TB_start_name = new TextBox();
            this.TB_start_street = new TextBox();
            this.TB_start_city = new TextBox();
            this.DTP_end = new DateTimePicker();
            this.TB_end_odometer = new NumericTextBox();
            this.TB_end_name = new TextBox();
            this.TB_end_street = new TextBox();
            this.TB_end_city = new TextBox();
            this.notes_CTRL1 = new Notes_CTRL();
            this.CSB = new CategorySelector_CTRL();
            this.labels = new Label[13];
            this.TCTRL.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.MI_save);
            this.mainMenu1.MenuItems.Add(this.MI_cancel);
            this.MI_save.Click += new EventHandler(this.MI_save_Click);
            this.MI_cancel.Click += new EventHandler(this.MI_cancel_Click);
            // 
            // TBC
            // 
            this.TBC.Dock = DockStyle.Top;
            this.TBC.Name = "TBC";
            this.TBC.Size = new Size(240, 40);
            // 
            // TCTRL with a label above each field
            // 
            this.TCTRL.Controls.AddRange(new Control[] { TP_main, TP_start, TP_end, TP_notes, TP_cat });
            this.TCTRL.Dock = DockStyle.Fill;
            this.TCTRL.Name = "TCTRL";
            this.COB_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DTP_start.Format = this.DTP_end.Format = DateTimePickerFormat.Custom;
            this.DTP_start.CustomFormat = this.DTP_end.CustomFormat = "yyyy-MM-dd HH:mm";
            AddFields(TP_main, 0, TB_purpose, COB_type, TB_driver);
            AddFields(TP_start, 3, DTP_start, TB_start_odometer, TB_start_name, TB_start_street, TB_start_city);
            AddFields(TP_end, 8, DTP_end, TB_end_odometer, TB_end_name, TB_end_street, TB_end_city);
            this.TP_notes.Controls.Add(this.notes_CTRL1);
            this.notes_CTRL1.Dock = DockStyle.Fill;
            this.TP_cat.Controls.Add(this.CSB);
            this.CSB.Dock = DockStyle.Fill;
            // 
            // Logbook_AddEdit_Form
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(222, 222, 222);
            this.ClientSize = new Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.TCTRL);
            this.Controls.Add(this.TBC);
            this.Menu = this.mainMenu1;
            this.Name = "Logbook_AddEdit_Form";
            this.Text = "AutoManager";
            this.TCTRL.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Lays the fields out one under the other on the page, each with its label from labels[first...].
        /// </summary>
        private void AddFields(TabPage page, int first, params Control[] fields)
        {
            // Rows are 46 pixels apart, with each field 20 pixels below its label; for example,
            // the third row (i = 2) puts its label at y = 96 and its field at y = 116.
            page.AutoScroll = true;
            page.BackColor = Color.White;
            for (int i = 0; i < fields.Length; i++)
            {
                Label label = new Label();
                label.Font = new Font("Tahoma", 9F, FontStyle.Bold);
                label.Location = new Point(7, 4 + i * 46);
                label.Size = new Size(226, 20);
                // first + i must line up with the same index in the texts array of Localize.
                labels[first + i] = label;
                fields[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                fields[i].Location = new Point(7, 24 + i * 46);
                fields[i].Size = new Size(226, 21);
                page.Controls.Add(label);
                page.Controls.Add(fields[i]);
            }
        }

        /// <summary>
        /// Localize all GUI elements
        /// </summary>
        public void Localize()
        {
            MI_cancel.Text = Config.Language.Translate("Cancel");
            MI_save.Text = Config.Language.Translate("Save");
            TP_main.Text = Config.Language.Translate("Main");
            TP_start.Text = Config.Language.Translate("Start");
            TP_end.Text = Config.Language.Translate("Destination");
            TP_notes.Text = Config.Language.Translate("Notes");
            TP_cat.Text = Config.Language.Translate("Category");
            // Clearing first keeps repeated calls from adding the items twice.
            COB_type.Items.Clear();
            COB_type.Items.Add(Config.Language.Translate("Private"));
            COB_type.Items.Add(Config.Language.Translate("Business"));
            // The order follows the label indices: 0–2 main, 3–7 start, 8–12 destination.
            string[] texts = { "Purpose", "Type", "Driver", "Date", "Odometer", "Start", "Start street", "Start city",
                "Date", "Odometer", "Destination", "Destination street", "Destination city" };
            for (int i = 0; i < texts.Length; i++)
                labels[i].Text = Config.Language.Translate(texts[i]);
        }

        private void MI_cancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back: a new travel is not added and an active one stays open.
            this.Close();
        }

        /// <summary>
        /// User clicks "Save": a new travel is added as active; an active one gets its end and is
        /// closed.
        /// </summary>
        private void MI_save_Click(object sender, EventArgs e)
        {
            // A purpose made only of whitespace is refused and the form stays open.
            if (TB_purpose.Text.Trim().Length == 0)
            {
                MessageBox.Show(Config.Language.Translate("Please enter at least a purpose!"), Config.Language.Translate("Missing field!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (myEntry == null)
            {
                string cat = CSB.SelectedCategory;
                if (cat == null) cat = "";
                // Only the destination's name, street and city come from the form for a new
                // travel; its end date and end odometer are not read.
                LogBookEntry entry = new LogBookEntry(TB_purpose.Text.Trim(), cat, notes_CTRL1.Text.Trim());
                entry.mytype = (LogBookEntry.Type)COB_type.SelectedIndex;
                entry.start_user = TB_driver.Text.Trim();
                // The picker's custom format includes hours and minutes, so the start keeps its
                // time of day.
                entry.start_datetime = DTP_start.Value;
                entry.start_odometer = (double)TB_start_odometer.DecimalValue;
                entry.start_name = TB_start_name.Text.Trim();
                entry.start_strasse = TB_start_street.Text.Trim();
                entry.start_ort = TB_start_city.Text.Trim();
                entry.end_name = TB_end_name.Text.Trim();
                entry.end_strasse = TB_end_street.Text.Trim();
                entry.end_ort = TB_end_city.Text.Trim();
                Config.ActiveCar.LogBook.Add(entry);
            }
            else
            {
                // Only the end fields and the state change; the start data and category stay as
                // they were.
                myEntry.end_datetime = DTP_end.Value;
                myEntry.end_odometer = (double)TB_end_odometer.DecimalValue;
                myEntry.end_name = TB_end_name.Text.Trim();
                myEntry.end_strasse = TB_end_street.Text.Trim();
                myEntry.end_ort = TB_end_city.Text.Trim();
                myEntry.mystate = LogBookEntry.State.Closed;
            }
            this.Close();
        }
    }
}
