using System;
using System.Drawing;
using System.Windows.Forms;
using AutoManager_core;
using AutoManager_WM.Controls;

namespace AutoManager_WM.Tabs.Appointments
{
    /// <summary>
    /// Form that lets a user add or edit an appointment of the active car
    /// </summary>
    public class Appointments_AddEdit_Form : Form
    {
        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu1;
        private MenuItem MI_save;
        private MenuItem MI_cancel;
        private TopBar_CTRL TBC;
        private TabControl TCTRL;
        private TabPage TP_main;
        private Label LBL_title;
        private TextBox TB_title;
        private Schedule_CTRL SC;
        private TabPage TP_notes;
        private Notes_CTRL notes_CTRL1;
        private TabPage TP_cat;
        private CategorySelector_CTRL CSB;

        /// <summary>
        /// Stays -1 when adding or duplicating; saving treats -1 as a new entry.
        /// </summary>
        private int myAppointmentID = -1;

        /// <summary>
        /// Constructor for adding a new appointment
        /// </summary>
        public Appointments_AddEdit_Form()
        {
            InitializeComponent();
            Localize();
            TBC.CarString = Config.ActiveCar.ToString();
            TBC.Header = Config.Language.Translate("Add appointment");
            CSB.SetCategoryType(Category.CategoryTypes.Appointments);
            SC.SetDue(true, DateTime.Today, Config.ActiveCar.CurrentOdometer);
        }

        /// <summary>
        /// Constructor for editing an entry, a single one or a series by its master's ID
        /// </summary>
        public Appointments_AddEdit_Form(int appointmentid)
        {
            InitializeComponent();
            Localize();
            Appointment app = Config.ActiveCar.GetAppointment(appointmentid, true);
            myAppointmentID = appointmentid;

            TBC.CarString = Config.ActiveCar.ToString();
            TBC.Header = Config.Language.Translate("Edit appointment");
            CSB.SetCategoryType(Category.CategoryTypes.Appointments);
            CSB.SetCategory(app.Category);
            TB_title.Text = app.Title;
            notes_CTRL1.Text = app.Notes;
            SC.SetDue(app.IsDateAppointment, app.DateTime, app.Odometer);
            SC.Repetition = app.Repetition;
            SC.RepetitionEnabled = app.MasterID == -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.MI_save = new MenuItem();
            this.MI_cancel = new MenuItem();
            this.TBC = new TopBar_CTRL();
            this.TCTRL = new TabControl();
            this.TP_main = new TabPage();
            this.LBL_title = new Label();
            this.TB_title = new TextBox();
            this.SC = new Schedule_CTRL();
            this.TP_notes = new TabPage();
            this.notes_CTRL1 = new Notes_CTRL();
            this.TP_cat = new TabPage();
            this.CSB = new CategorySelector_CTRL();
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
            // TCTRL
            // 
            this.TCTRL.Controls.Add(this.TP_main);
            this.TCTRL.Controls.Add(this.TP_notes);
            this.TCTRL.Controls.Add(this.TP_cat);
            this.TCTRL.Dock = DockStyle.Fill;
            this.TCTRL.Name = "TCTRL";
            // 
            // TP_main
            // 
            this.TP_main.AutoScroll = true;
            this.TP_main.BackColor = Color.White;
            this.TP_main.Controls.AddRange(new Control[] { LBL_title, TB_title, SC });
            this.LBL_title.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.LBL_title.Location = new Point(7, 4);
            this.LBL_title.Size = new Size(226, 20);
            this.TB_title.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TB_title.Location = new Point(7, 25);
            this.TB_title.Size = new Size(226, 21);
            this.SC.Location = new Point(4, 52);
            // 
            // TP_notes
            // 
            this.TP_notes.BackColor = Color.FromArgb(222, 222, 222);
            this.TP_notes.Controls.Add(this.notes_CTRL1);
            this.notes_CTRL1.Dock = DockStyle.Fill;
            // 
            // TP_cat
            // 
            this.TP_cat.BackColor = Color.FromArgb(222, 222, 222);
            this.TP_cat.Controls.Add(this.CSB);
            this.CSB.Dock = DockStyle.Fill;
            // 
            // Appointments_AddEdit_Form
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(222, 222, 222);
            this.ClientSize = new Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.TCTRL);
            this.Controls.Add(this.TBC);
            this.Menu = this.mainMenu1;
            this.Name = "Appointments_AddEdit_Form";
            this.Text = "AutoManager";
            this.TCTRL.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Localize all GUI elements
        /// </summary>
        public void Localize()
        {
            MI_cancel.Text = Config.Language.Translate("Cancel");
            MI_save.Text = Config.Language.Translate("Save");
            LBL_title.Text = Config.Language.Translate("Title");
            TP_main.Text = Config.Language.Translate("Main");
            TP_notes.Text = Config.Language.Translate("Notes");
            TP_cat.Text = Config.Language.Translate("Category");
        }

        private void MI_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// User clicks "Save": a new entry is added, an edited one replaced.
        /// </summary>
        private void MI_save_Click(object sender, EventArgs e)
        {
            if (TB_title.Text.Trim().Length == 0)
            {
                MessageBox.Show(Config.Language.Translate("Please enter at least a title!"), Config.Language.Translate("Missing field!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            string cat = CSB.SelectedCategory;
            if (cat == null) cat = "";

            Appointment app;
            if (SC.IsDate)
                app = new Appointment(SC.Date, TB_title.Text.Trim(), notes_CTRL1.Text.Trim(), cat);
            else
                app = new Appointment(SC.Odometer, TB_title.Text.Trim(), notes_CTRL1.Text.Trim(), cat);
            app.SetRepetition(SC.Repetition);

            if (myAppointmentID != -1)
            {
                // The occurrences deleted from a series stay deleted.
                Appointment old = Config.ActiveCar.GetAppointment(myAppointmentID, true);
                old.SkippersDT.ForEach(app.AddRepetitionSkipper);
                old.SkippersOD.ForEach(app.AddRepetitionSkipper);
            }
            if (myAppointmentID == -1)
                Config.ActiveCar.AddAppointment(app);
            else
                Config.ActiveCar.ReplaceAppointment(app, myAppointmentID, true);
            this.Close();
        }
    }
}
