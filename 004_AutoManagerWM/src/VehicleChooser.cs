/*
 * Shows one vehicle at a time from Data by its index, starting at Config.ActiveCarID, with
 * Previous and Next stepping through the list and Ok closing the form. The index lives in id, and
 * each change to it is followed by Refresh, which sets the buttons and labels from it. The panel
 * is re-centred on the primary screen whenever the form resizes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using AutoManager_core;


namespace AutoManager_WM
{
    public partial class VehicleChooser : Form
    {
        /// <summary>
        /// Index into Data's cars; the Previous and Next handlers keep it between 0 and CarCount -
        /// 1.
        /// </summary>
        private int id = 0;

        public VehicleChooser()
        {
            InitializeComponent();

            id = Config.ActiveCarID;
        }

        public override void Refresh()
        {
            base.Refresh();

            BTN_next.Enabled = true;
            BTN_previous.Enabled = true;

            // With 3 cars and id 2, only Next is disabled; with 1 car and id 0, both are disabled.
            if (id == 0) BTN_previous.Enabled = false;
            if (id == Data.CarCount - 1) BTN_next.Enabled = false;
            if (Data.CarCount == 0)
            {
                BTN_next.Enabled = false;
                BTN_previous.Enabled = false;
            }

            Car car = Data.GetCar(id);
            // When no car is found at this index, a translated no-vehicle message is shown and the
            // sign is left empty.
            if (car != null)
            {
                LBL_carname.Text = car.Name;
                LBL_sign.Text = car.Sign;
            }
            else
            {
                LBL_carname.Text = Config.Language.Translate("No vehicle in database!");
                LBL_sign.Text = "";
            }
        }

        /// <summary>
        /// Set or get shown vehicle's ID
        /// </summary>
        public int SelectedCarID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
                this.Refresh();
            }
        }

        private void BTN_previous_Click(object sender, EventArgs e)
        {
            if (id > 0) id--;
            this.Refresh();
        }

        private void BTN_next_Click(object sender, EventArgs e)
        {
            if (id < Data.CarCount - 1) id++;
            this.Refresh();
        }

        private void BTN_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void VehicleChooser_Load(object sender, EventArgs e)
        {
            BTN_next.Text = Config.Language.Translate("Next");
            BTN_previous.Text = Config.Language.Translate("Previous");

            this.Refresh();
        }

        private void VehicleChooser_Resize(object sender, EventArgs e)
        {
            // Centres on the primary screen's size rather than the client area: on a 240x320
            // screen, the 200x175 panel lands at (20, 73) after integer division.
            PNL_main.Location = new Point((Screen.PrimaryScreen.Bounds.Width / 2) - (PNL_main.Size.Width / 2), (Screen.PrimaryScreen.Bounds.Height / 2) - (PNL_main.Size.Height / 2));
        }
    }
}
