using System.Drawing;
using System.Windows.Forms;

using AutoManager_core;
using AutoManager_WM;

namespace AutoManager_WM.Controls
{
    public partial class TopBarMain_CTRL : System.Windows.Forms.UserControl
    {
        System.Windows.Forms.Label LBL_vehicle;
        System.Windows.Forms.Label LBL_filter;
        System.Windows.Forms.PictureBox PB;
        System.Windows.Forms.Panel PNL_topbuffer;

        private System.ComponentModel.IContainer components = null;

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion



        public TopBarMain_CTRL()
        {
            InitializeComponent();

            PB.Image = Media.GetImage("sepabar_top");
            // A tap on the bar's labels is a tap on the bar: desktop labels keep the mouse to
            // themselves.
            foreach (Control c in Controls)
                c.MouseDown += delegate (object sender, MouseEventArgs e) { OnMouseDown(e); };
        }

        /// <summary>
        /// Sets string in label holding description of selected vehicle
        /// </summary>
        public void SetVehicleString(string vec)
        {
            LBL_vehicle.Text = vec;
        }

        /// <summary>
        /// Sets string describing selected filtering options
        /// </summary>
        public void SetFilterString(string filt)
        {
            LBL_filter.Text = filt;
        }

        /// <summary>
        /// If set true, makes the bar more compact (hides picture)
        /// </summary>
        public bool CompactMode
        {
            get
            {
                // Compact mode has no separate flag and is read back from the picture's
                // visibility.
                if (PB.Visible) return false;
                else return true;
            }
            set
            {
                // Extra height under the labels: 5 px, or 10 px on VGA. Non-VGA full height is 1 +
                // 10 + 13 + 11 + 5 = 40, the designer size. Compact height is 13 + 11 + 5 = 29.
                int offset = 5; // offset

                if (Media.IsVGA) offset *= 2;

                if (value)
                {
                    PB.Visible = false;
                    PNL_topbuffer.Visible = false;
                    // The separator line is hidden with the picture, so its height is left out of
                    // the sum.
                    this.Height = LBL_filter.Height + LBL_vehicle.Height + offset;
                }
                else
                {
                    PB.Visible = true;
                    PNL_topbuffer.Visible = true;
                    this.Height = PNL_topbuffer.Height + PB.Height + LBL_filter.Height + LBL_vehicle.Height + offset;
                }
            }
        }
    }
}
