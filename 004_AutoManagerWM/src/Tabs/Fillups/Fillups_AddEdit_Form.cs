/*
 * Shows a form for one fill-up of the active car, in add or edit mode. The edit constructor loads
 * the existing fill-up by id. The add constructor builds a blank one with today's date, zero
 * amount and odometer, the standard volume unit and currency, and the overall-costs mode. Reformat
 * copies that working object into the controls. The switch button flips its money mode and calls
 * Reformat again. Save builds a new FillUp from the controls and either replaces the entry under
 * the same id or adds it to the car. Both constructors read Config.ActiveCar, so it must be set
 * before the form is created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

using AutoManager_core;
using AutoManager_WM.Controls;

namespace AutoManager_WM.Tabs.Fillups
{
    public class Fillups_AddEdit_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// -1 marks add mode; MI_save_Click checks it to choose between ReplaceFillup and
        /// AddFillup.
        /// </summary>
        private int fillupid = -1;
        /// <summary>
        /// Working copy whose Unit and Mode the controls cannot set. The money mode is toggled
        /// here, and save reads both fields back from it.
        /// </summary>
        private FillUp myfillup;

        private MainMenu mainMenu1;
        private MenuItem MI_save;
        private MenuItem MI_cancel;

        private NumericTextBox TB_FillUp_Amount;
        private System.Windows.Forms.Label LBL_amount;
        private NumericTextBox TB_odometer;
        private System.Windows.Forms.Button BTN_switch;
        private MoneySelector_CTRL MS;
        private System.Windows.Forms.Label LBL_odometer;
        private System.Windows.Forms.CheckBox CB_fullrefill;
        private System.Windows.Forms.DateTimePicker DTP;
        private System.Windows.Forms.Label LBL_odometerunit;
        private System.Windows.Forms.Label LBL_amountunit;
        private System.Windows.Forms.Label LBL_date;
        #region Beta 1.3
        #region Notizfeld
        private System.Windows.Forms.TextBox TB_notes;
        private System.Windows.Forms.Label LBL_notes;
        #endregion
        private InputPanel inputPanel1;
        #endregion
        #region Neues WM Layout
        private TopBar_CTRL TBC;
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Edit mode: id is the id of the fill-up to edit, and the same id is passed to
        /// ReplaceFillup on save.
        /// </summary>
        public Fillups_AddEdit_Form(int id)
        {
            InitializeComponent();
            
            fillupid = id;

            myfillup = Config.ActiveCar.GetFillup(id);

            TBC.CarString = Config.ActiveCar.ToString();
            TBC.Header = Config.Language.Translate("Edit fill-up");
            LocalizeForm();

            Reformat();
        }

        public Fillups_AddEdit_Form()
        {
            InitializeComponent();

            myfillup = new FillUp(DateTime.Today, 0.0, 0.0, Config.StandardVolumeUnit,
                new Money(0.0, Config.StandardCurrency), FillUp.MoneyModes.OverallCosts, "",false);

            TBC.CarString = Config.ActiveCar.ToString();
            TBC.Header = Config.Language.Translate("Add fill-up");
            LocalizeForm();

            Reformat();
        }

        #region Language Stuff
        private void LocalizeForm()
        {
            this.LBL_odometer.Text = Config.Language.Translate("Odometer") + ":";
            this.LBL_amount.Text = Config.Language.Translate("Amount") + ":";
            this.LBL_date.Text = Config.Language.Translate("Date") + ":";
            this.CB_fullrefill.Text = Config.Language.Translate("Full fillup?");
            this.LBL_notes.Text = Config.Language.Translate("Notes");

            this.MI_cancel.Text = Config.Language.Translate("Cancel");
            this.MI_save.Text = Config.Language.Translate("Save");

            this.LBL_odometerunit.Text = Car.ToLongOdometerUnitString(Config.ActiveCar.Unit);
            // The volume unit comes from the fill-up, so an edited entry keeps its own unit even
            // if the standard unit has changed since.
            this.LBL_amountunit.Text = FillUp.ToLongVolumeUnit(myfillup.Unit);
        }
        #endregion

        private void Reformat()
        {
            // In overall-costs mode the selector shows the total price; otherwise it shows the
            // price per volume unit, with the unit named in its header.
            if (myfillup.Mode == FillUp.MoneyModes.OverallCosts)
            {
                MS.Header = Config.Language.Translate("Overall costs");
                MS.Value = (decimal)myfillup.OverallCosts.Value;
            }
            else
            {
                MS.Header = Config.Language.Translate("Price per") + " " + FillUp.ToLongVolumeUnit(myfillup.Unit);
                MS.Value = (decimal)myfillup.CostsPerUnit.Value;
            }

            // Amount is shown rounded to two decimals, e.g. 45.678 becomes 45.68, while the
            // odometer is rounded to a whole number, e.g. 12345.6 becomes 12346.
            this.TB_FillUp_Amount.DecimalValue = (decimal)Math.Round(myfillup.Value, 2);
            this.TB_odometer.DecimalValue = (decimal)Math.Round(myfillup.Odometer);

            this.DTP.Value = myfillup.DateTime;

            this.TB_notes.Text = myfillup.Notes;
            
            this.CB_fullrefill.Checked = myfillup.FullRefill;
        }

        #region Eventhandling
        private void MI_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BTN_switch_Click(object sender, EventArgs e)
        {
            // Only the mode changes here. Reformat then reloads every control from myfillup, so
            // the amount, odometer, date, notes and checkbox fields show myfillup's values again.
            if (myfillup.Mode == FillUp.MoneyModes.OverallCosts)
                myfillup.Mode = FillUp.MoneyModes.CostsPerUnit;
            else
                myfillup.Mode = FillUp.MoneyModes.OverallCosts;

            Reformat();
        }

        private void MI_save_Click(object sender, EventArgs e)
        {
            // A new object is built from the controls rather than myfillup being changed, and
            // MS.Money is read together with myfillup.Mode as total or per-unit price.
            FillUp FUP = new FillUp(this.DTP.Value, (double)this.TB_FillUp_Amount.DecimalValue,
                (double)this.TB_odometer.DecimalValue, myfillup.Unit, MS.Money, myfillup.Mode, this.TB_notes.Text,this.CB_fullrefill.Checked);

            if (fillupid != -1)
                Config.ActiveCar.ReplaceFillup(fillupid, FUP);
            else
                Config.ActiveCar.AddFillup(FUP);

            // The soft keyboard is turned off before closing so that it does not stay on screen
            // over the calling view.
            if (inputPanel1.Enabled)
                inputPanel1.Enabled = false;

            Close();
        }
        #endregion
        /// <summary>
        /// Showing or hiding the soft input panel is handled like a resize of the form.
        /// </summary>
        private void inputPanel1_EnabledChanged(object sender, EventArgs e)
        {
            FillUps_AddEdit_Form_Resize(sender, e);
        }

        private void FillUps_AddEdit_Form_Resize(object sender, EventArgs e)
        {
            try
            {
                if (inputPanel1.Enabled)
                {
                }
                else
                {
                }
            }
            catch (Exception)
            {
            }
        }


        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.MI_save = new System.Windows.Forms.MenuItem();
            this.MI_cancel = new System.Windows.Forms.MenuItem();
            this.MS = new AutoManager_WM.Controls.MoneySelector_CTRL();
            this.LBL_date = new System.Windows.Forms.Label();
            this.LBL_amountunit = new System.Windows.Forms.Label();
            this.LBL_odometerunit = new System.Windows.Forms.Label();
            this.TB_FillUp_Amount = new AutoManager_WM.Controls.NumericTextBox();
            this.LBL_amount = new System.Windows.Forms.Label();
            this.TB_odometer = new AutoManager_WM.Controls.NumericTextBox();
            this.BTN_switch = new System.Windows.Forms.Button();
            this.LBL_odometer = new System.Windows.Forms.Label();
            this.CB_fullrefill = new System.Windows.Forms.CheckBox();
            this.DTP = new System.Windows.Forms.DateTimePicker();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.TBC = new AutoManager_WM.Controls.TopBar_CTRL();
            this.TB_notes = new System.Windows.Forms.TextBox();
            this.LBL_notes = new System.Windows.Forms.Label();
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
            this.MI_save.Click += new System.EventHandler(this.MI_save_Click);
            // 
            // MI_cancel
            // 
            this.MI_cancel.Text = "Cancel";
            this.MI_cancel.Click += new System.EventHandler(this.MI_cancel_Click);
            // 
            // MS
            // 
            this.MS.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.MS.Location = new System.Drawing.Point(3, 151);
            this.MS.Name = "MS";
            this.MS.Size = new System.Drawing.Size(206, 63);
            this.MS.TabIndex = 25;
            // 
            // LBL_date
            // 
            this.LBL_date.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_date.Location = new System.Drawing.Point(0, 43);
            this.LBL_date.Name = "LBL_date";
            this.LBL_date.Size = new System.Drawing.Size(93, 20);
            this.LBL_date.Text = "Zeitpunkt:";
            this.LBL_date.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_amountunit
            // 
            this.LBL_amountunit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.LBL_amountunit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_amountunit.Location = new System.Drawing.Point(164, 93);
            this.LBL_amountunit.Name = "LBL_amountunit";
            this.LBL_amountunit.Size = new System.Drawing.Size(61, 14);
            this.LBL_amountunit.Text = "Liter";
            // 
            // LBL_odometerunit
            // 
            this.LBL_odometerunit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.LBL_odometerunit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_odometerunit.Location = new System.Drawing.Point(164, 68);
            this.LBL_odometerunit.Name = "LBL_odometerunit";
            this.LBL_odometerunit.Size = new System.Drawing.Size(61, 14);
            this.LBL_odometerunit.Text = "Kilometer";
            // 
            // TB_FillUp_Amount
            // 
            this.TB_FillUp_Amount.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.TB_FillUp_Amount.Location = new System.Drawing.Point(93, 90);
            this.TB_FillUp_Amount.Name = "TB_FillUp_Amount";
            this.TB_FillUp_Amount.Size = new System.Drawing.Size(70, 21);
            this.TB_FillUp_Amount.TabIndex = 28;
            // 
            // LBL_amount
            // 
            this.LBL_amount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_amount.Location = new System.Drawing.Point(0, 90);
            this.LBL_amount.Name = "LBL_amount";
            this.LBL_amount.Size = new System.Drawing.Size(93, 20);
            this.LBL_amount.Text = "Tankmenge:";
            this.LBL_amount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TB_odometer
            // 
            this.TB_odometer.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.TB_odometer.Location = new System.Drawing.Point(93, 65);
            this.TB_odometer.Name = "TB_odometer";
            this.TB_odometer.Size = new System.Drawing.Size(70, 21);
            this.TB_odometer.TabIndex = 27;
            // 
            // BTN_switch
            // 
            this.BTN_switch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_switch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.BTN_switch.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BTN_switch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.BTN_switch.Location = new System.Drawing.Point(212, 151);
            this.BTN_switch.Name = "BTN_switch";
            this.BTN_switch.Size = new System.Drawing.Size(25, 63);
            this.BTN_switch.TabIndex = 26;
            this.BTN_switch.Text = "<->";
            this.BTN_switch.Click += new System.EventHandler(this.BTN_switch_Click);
            // 
            // LBL_odometer
            // 
            this.LBL_odometer.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_odometer.Location = new System.Drawing.Point(0, 65);
            this.LBL_odometer.Name = "LBL_odometer";
            this.LBL_odometer.Size = new System.Drawing.Size(93, 20);
            this.LBL_odometer.Text = "Tachostand:";
            this.LBL_odometer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CB_fullrefill
            // 
            this.CB_fullrefill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.CB_fullrefill.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.CB_fullrefill.Location = new System.Drawing.Point(3, 218);
            this.CB_fullrefill.Name = "CB_fullrefill";
            this.CB_fullrefill.Size = new System.Drawing.Size(234, 20);
            this.CB_fullrefill.TabIndex = 24;
            this.CB_fullrefill.Text = "Vollgetankt?";
            // 
            // DTP
            // 
            this.DTP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.DTP.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.DTP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DTP.Location = new System.Drawing.Point(93, 43);
            this.DTP.Name = "DTP";
            this.DTP.Size = new System.Drawing.Size(144, 20);
            this.DTP.TabIndex = 23;
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // TBC
            // 
            this.TBC.Dock = System.Windows.Forms.DockStyle.Top;
            this.TBC.Location = new System.Drawing.Point(0, 0);
            this.TBC.Name = "TBC";
            this.TBC.Size = new System.Drawing.Size(240, 40);
            this.TBC.TabIndex = 34;
            // 
            // TB_notes
            // 
            this.TB_notes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.TB_notes.Location = new System.Drawing.Point(93, 113);
            this.TB_notes.Multiline = true;
            this.TB_notes.Name = "TB_notes";
            this.TB_notes.Size = new System.Drawing.Size(144, 35);
            this.TB_notes.TabIndex = 40;
            // 
            // LBL_notes
            // 
            this.LBL_notes.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_notes.Location = new System.Drawing.Point(0, 113);
            this.LBL_notes.Name = "LBL_notes";
            this.LBL_notes.Size = new System.Drawing.Size(93, 20);
            this.LBL_notes.Text = "Notizen:";
            this.LBL_notes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Fillups_AddEdit_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.LBL_notes);
            this.Controls.Add(this.TB_notes);
            this.Controls.Add(this.TBC);
            this.Controls.Add(this.BTN_switch);
            this.Controls.Add(this.MS);
            this.Controls.Add(this.LBL_date);
            this.Controls.Add(this.LBL_amountunit);
            this.Controls.Add(this.LBL_odometerunit);
            this.Controls.Add(this.TB_FillUp_Amount);
            this.Controls.Add(this.DTP);
            this.Controls.Add(this.LBL_amount);
            this.Controls.Add(this.CB_fullrefill);
            this.Controls.Add(this.TB_odometer);
            this.Controls.Add(this.LBL_odometer);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "Fillups_AddEdit_Form";
            this.Text = "AutoManager";
            this.Resize += new System.EventHandler(this.FillUps_AddEdit_Form_Resize);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
