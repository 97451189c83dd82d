/*
 * Lets the user create a new vehicle or edit an existing one. The constructor chosen sets the
 * mode: the parameterless one starts a blank car with carindex -1, and the int one loads the car
 * at that index. Both constructors call InitDataset to fill the translated labels and combo lists
 * before they select any entries. Save checks the required fields, copies every control into mycar
 * and then either replaces the stored car at carindex or adds a new one.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using OpenNETCF.Windows.Forms;
using AutoManager_WM.Controls;
using AutoManager_core;
using static AutoManager_core.Config;
using MASPware.Windows.Forms;
using System.ComponentModel;

namespace AutoManager_WM
{
    public partial class AddEditVehicleForm : Form
    {
        /// <summary>
        /// Position of the car being edited, or -1 in add mode. Save uses this value to choose
        /// ReplaceCar (&gt;= 0) or AddCar.
        /// </summary>
        int carindex = -1;
        Car mycar = null;
        
        public AddEditVehicleForm()
        {
            InitializeComponent();
            carindex = -1;
            // mycar must not be null before the user can type, because the TextChanged handlers
            // write straight into it.
            mycar = new Car("", "", "", 0.0, Car.CarTypes.Petrol, Car.OdometerUnits.Kilometer);
            this.DH.Text = Language.Translate("Add vehicle");           
            // Must run before the SelectedIndex assignments below, because setting index 0 on a
            // combo box with no items throws.
            InitDataset();
            CB_cartype.SelectedIndex = 0;
            CB_odotype.SelectedIndex = 0;
            TB_notes.Text = "";
        }

        public AddEditVehicleForm(int carindex)
        {
            InitializeComponent();
            this.carindex = carindex;
            this.DH.Text = Language.Translate("Edit vehicle");
            mycar = Data.GetCar(carindex);

            InitDataset();
            // Setting these texts fires TB_name_TextChanged and TB_sign_TextChanged, which write
            // the same values back into mycar.
            TB_name.Text = mycar.Name;
            TB_sign.Text = mycar.Sign;
            TB_notes.Text = mycar.Description;

            TB_odometer.DecimalValue = (decimal)mycar.Odometer;
            // Items are matched by their translated text, so these strings must match the ones
            // added in InitDataset.
            if (mycar.Unit == Car.OdometerUnits.Kilometer) CB_odotype.SelectedItem = Language.Translate("Kilometers"); else CB_odotype.SelectedItem = Language.Translate("Miles");
            if (mycar.Type == Car.CarTypes.Petrol) CB_cartype.SelectedItem = Language.Translate("Petrol");
            if (mycar.Type == Car.CarTypes.Diesel) CB_cartype.SelectedItem = Language.Translate("Diesel");
            if (mycar.Type == Car.CarTypes.LPG) CB_cartype.SelectedItem = Language.Translate("LPG");
            if (mycar.Type == Car.CarTypes.CNG) CB_cartype.SelectedItem = Language.Translate("CNG");
        }

        void InitDataset()
        {
            LBL_engine.Text = Language.Translate("Engine")+":";
            LBL_name_text.Text = Language.Translate("Vehicle name") + ":";
            LBL_odometer.Text = Language.Translate("Odometer") + ":";
            LBL_sign_text.Text = Language.Translate("Sign") + ":";
            LBL_notes.Text = Language.Translate("Notes") + ":";
            this.MI_save.Text = Language.Translate("Save");
            this.MI_cancel.Text = Language.Translate("Cancel");

            CB_cartype.Items.Clear();
            // Save casts SelectedIndex directly to Car.CarTypes, so this order must follow the
            // enum's numeric values. For example, "Diesel" at index 1 becomes (Car.CarTypes)1.
            CB_cartype.Items.Add(Language.Translate("Petrol"));
            CB_cartype.Items.Add(Language.Translate("Diesel"));
            CB_cartype.Items.Add(Language.Translate("LPG"));
            CB_cartype.Items.Add(Language.Translate("CNG"));
            CB_odotype.Items.Clear();
            // Same rule as the fuel list: index 0 and 1 are cast to Car.OdometerUnits on save.
            CB_odotype.Items.Add(Language.Translate("Kilometers"));
            CB_odotype.Items.Add(Language.Translate("Miles"));       
        }

        private void MI_save_Click(object sender, EventArgs e)
        {
            // Only the name and odometer are required. Trim makes whitespace-only input count as
            // empty, while sign and notes may stay blank.
            if (this.TB_name.Text.Trim().Length > 0 && this.TB_odometer.Text.Trim().Length > 0)
            {
                mycar.Name = this.TB_name.Text;
                mycar.Description = this.TB_notes.Text;
                mycar.Sign = this.TB_sign.Text;
                mycar.Odometer = (double)this.TB_odometer.DecimalValue;
                mycar.Type = (Car.CarTypes)CB_cartype.SelectedIndex;
                mycar.Unit = (Car.OdometerUnits)CB_odotype.SelectedIndex;
                if (carindex >= 0) Data.ReplaceCar(this.carindex, mycar);
                else Data.AddCar(mycar);

                // Hides the on-screen keyboard before the form closes.
                if (this.inputPanel1.Enabled) this.inputPanel1.Enabled = false;
                this.Close();

            }
            else MessageBox.Show(Language.Translate("Please fill all necessary fields!"), Language.Translate("Caution!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private void MI_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps mycar in step with the name as the user types.
        /// </summary>
        private void TB_name_TextChanged(object sender, EventArgs e)
        {
            mycar.Name = this.TB_name.Text;
        }

        private void TB_sign_TextChanged(object sender, EventArgs e)
        {
            mycar.Sign = this.TB_sign.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
