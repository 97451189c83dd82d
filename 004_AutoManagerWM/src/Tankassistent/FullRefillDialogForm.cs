/*
 * Asks whether the vehicle was filled up completely and records the answer in a bool. Each button
 * stores its answer and then closes the form. The caller reads FullRefill afterwards, and if the
 * form closes without either button, the value stays at its default of true.
 */
using System;
using System.Windows.Forms;
using AutoManager_WM.Controls;
using static AutoManager_core.Config;

namespace AutoManager_WM.Tankassistent
{
    public partial class FullRefillDialogForm : Form
    {
        /// <summary>
        /// Defaults to true, so the answer is "full" unless the No button is pressed.
        /// </summary>
        private bool full = true;       

        public FullRefillDialogForm(string carname)
        {
            InitializeComponent();
            BTN_yes.Text = Language.Translate("Yes").ToUpper() + " " + Language.Translate("full refilled");
            BTN_no.Text = Language.Translate("No").ToUpper()+" "+Language.Translate("not full refilled");
            // The separator images come from Media and are centred in the thin picture boxes that
            // are docked at the top and bottom.
            PB_top.Image = Media.GetImage("sepabar_top");
            PB_top.SizeMode = PictureBoxSizeMode.CenterImage;
            PB_bottom.Image = Media.GetImage("sepabar_bottom");
            PB_bottom.SizeMode = PictureBoxSizeMode.CenterImage;
            LBL_header.Text = Language.Translate("Full refill?");
            LBL_info.Text = Language.Translate("Please enter YES only, if you really filled up this vehicle! If its not and you still enter YES, this may cause false calculations!");
        }

        private void FullRefillDialogForm_Resize(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.Bounds.Width == Screen.PrimaryScreen.Bounds.Height)
            {
               
            }
            else
            {
                if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Result of the dialog, meant to be read once the form has closed.
        /// </summary>
        public bool FullRefill
        {
            get { return full; }
            set { full = value; }
        }

        private void BTN_yes_Click(object sender, EventArgs e)
        {
            // The flag is set before Close, so the result is already in place when the form
            // closes.
            full = true;
            this.Close();
        }

        private void BTN_no_Click(object sender, EventArgs e)
        {
            full = false;
            this.Close();
        }

        private void FullRefillDialogForm_Load(object sender, EventArgs e)
        {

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
