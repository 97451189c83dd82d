/*
 * Lets the user enter an odometer reading and shows it as six digit buttons and a unit button,
 * drawn over a background image with a centered header. Input arrives through AddKey, AddValue,
 * Value or Clear; each one changes myvalue, where -1 means no reading yet, and then calls the
 * overridden Refresh to push the digits to the buttons and enable Save only for a non-negative
 * value. Save and Cancel both raise Done, so a listener reads NewValueAvailable to learn which one
 * ended the entry, then reads Value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using MASPware;
using AutoManager_core;

namespace AutoManager_WM.Tankassistent.Controls
{
    public partial class OdometerControl : UserControl
    {
        private AutoManager_core.Car.OdometerUnits myunit = Car.OdometerUnits.Kilometer;
        /// <summary>
        /// -1 marks "no reading entered"; every path that sees a negative value turns it back into
        /// this value.
        /// </summary>
        private double myvalue = -1.0;
        private string header = "";
        /// <summary>
        /// Set by the Save and Cancel handlers just before Done is raised.
        /// </summary>
        private bool newval = false;

        public OdometerControl()
        {
            InitializeComponent();
            this.BTN_cancel.Icon = Media.GetImage("BTN_BG_icon_cancel_unpressed");
            this.BTN_cancel.IconPressed = Media.GetImage("BTN_BG_icon_cancel_pressed");
            this.BTN_cancel.Text = AutoManager_core.Config.Language.Translate("Cancel").ToUpper();

            this.BTN_save.Icon = Media.GetImage("BTN_BG_icon_ok_unpressed");
            this.BTN_save.IconPressed = Media.GetImage("BTN_BG_icon_ok_pressed");
            this.BTN_save.IconDisabled = Media.GetImage("BTN_BG_icon_ok_disabled");
            this.BTN_save.Text = AutoManager_core.Config.Language.Translate("Save").ToUpper();

            header = AutoManager_core.Config.Language.Translate("Odometer value");
        }

        public void SetOdometerUnit(AutoManager_core.Car.OdometerUnits unit)
        {
            myunit = unit;
            this.BTN_unit.Text = AutoManager_core.Car.ToLongOdometerUnitString(myunit);
        }

        public delegate void DoneEventHandler();
        public event DoneEventHandler Done;

        /// <summary>
        /// The header is centered on a 240 or 480 pixel wide layout, e.g. a 100 pixel wide header
        /// on a low-resolution screen starts at x = 120 - 50 = 70, at y 22 (44 on high resolution).
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.DrawImage(Media.GetImage("TA_BG_odometer"), 0, 0);

            Font drawFont = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
            SolidBrush drawBrush = new SolidBrush(Color.FromArgb(0, 25, 25));
            System.Drawing.SizeF size = e.Graphics.MeasureString(header, drawFont);
            if (Media.IsVGA == true)
                e.Graphics.DrawString(header, drawFont, drawBrush, (int)(480 / 2 - size.Width / 2), 44);
            else e.Graphics.DrawString(header, drawFont, drawBrush, (int)(240 / 2 - size.Width / 2), 22);
            drawBrush.Dispose();
            drawFont.Dispose();
        }

        /// <summary>
        /// Splits the value into decimal places from 100000 down to 1, taking the quotient as the
        /// digit and keeping the remainder, e.g. 123456 gives 1, then 23456 gives 2, and so on down
        /// to 6. A place that the remainder is below shows "0", so the -1 value shows all zeros.
        /// </summary>
        public override void Refresh()
        {
            double tmpval = myvalue;

            if (tmpval >= 100000.0)
            {
                this.BTN_value_100000.Text = Math.Floor(tmpval / 100000.0) + "";
                // Math.Floor on the remainder drops any fraction, so only whole units reach the
                // lower places.
                tmpval = Math.Floor(tmpval % 100000.0);
            }
            else this.BTN_value_100000.Text = "0";

            if (tmpval >= 10000.0)
            {
                this.BTN_value_10000.Text = Math.Floor(tmpval / 10000.0) + "";
                tmpval = Math.Floor(tmpval % 10000.0);
            }
            else this.BTN_value_10000.Text = "0";

            if (tmpval >= 1000.0)
            {
                this.BTN_value_1000.Text = Math.Floor(tmpval / 1000.0) + "";
                tmpval = Math.Floor(tmpval % 1000.0);
            }
            else this.BTN_value_1000.Text = "0";

            if (tmpval >= 100.0)
            {
                this.BTN_value_100.Text = Math.Floor(tmpval / 100.0) + "";
                tmpval = Math.Floor(tmpval % 100.0);
            }
            else this.BTN_value_100.Text = "0";

            if (tmpval >= 10.0)
            {
                this.BTN_value_10.Text = Math.Floor(tmpval / 10.0) + "";
                tmpval = Math.Floor(tmpval % 10.0);
            }
            else this.BTN_value_10.Text = "0";

            if (tmpval >= 1.0)
            {
                this.BTN_value_1.Text = Math.Floor(tmpval / 1.0) + "";
                tmpval = Math.Floor(tmpval % 1.0);
            }
            else this.BTN_value_1.Text = "0";

            this.BTN_unit.Text = Car.ToLongOdometerUnitString(myunit);
            if (myvalue >= 0)
                this.BTN_save.Enabled = true;
            else this.BTN_save.Enabled = false;
        }

        /// <summary>
        /// Digits are appended by text: with 12 stored, D3 parses "123" to 123. A value over 999999
        /// undoes the key, which keeps the six digit places in range.
        /// </summary>
        public void AddKey(Keys KeyCode)
        {
            double mytmpval;
            string tmpval;

            if ((KeyCode >= Keys.D0 && KeyCode <= Keys.D9) || (KeyCode >= Keys.NumPad0 && KeyCode <= Keys.NumPad9))
            {
                mytmpval = myvalue;
                // The -1 value is turned into 0 first so the first digit gives e.g. "05" and
                // parses to 5.
                if (myvalue == -1) myvalue = 0;
                switch (KeyCode)
                {
                    case Keys.D0: myvalue = Double.Parse(myvalue + "0"); break;
                    case Keys.D1: myvalue = Double.Parse(myvalue + "1"); break;
                    case Keys.D2: myvalue = Double.Parse(myvalue + "2"); break;
                    case Keys.D3: myvalue = Double.Parse(myvalue + "3"); break;
                    case Keys.D4: myvalue = Double.Parse(myvalue + "4"); break;
                    case Keys.D5: myvalue = Double.Parse(myvalue + "5"); break;
                    case Keys.D6: myvalue = Double.Parse(myvalue + "6"); break;
                    case Keys.D7: myvalue = Double.Parse(myvalue + "7"); break;
                    case Keys.D8: myvalue = Double.Parse(myvalue + "8"); break;
                    case Keys.D9: myvalue = Double.Parse(myvalue + "9"); break;

                    case Keys.NumPad0: myvalue = Double.Parse(myvalue + "0"); break;
                    case Keys.NumPad1: myvalue = Double.Parse(myvalue + "1"); break;
                    case Keys.NumPad2: myvalue = Double.Parse(myvalue + "2"); break;
                    case Keys.NumPad3: myvalue = Double.Parse(myvalue + "3"); break;
                    case Keys.NumPad4: myvalue = Double.Parse(myvalue + "4"); break;
                    case Keys.NumPad5: myvalue = Double.Parse(myvalue + "5"); break;
                    case Keys.NumPad6: myvalue = Double.Parse(myvalue + "6"); break;
                    case Keys.NumPad7: myvalue = Double.Parse(myvalue + "7"); break;
                    case Keys.NumPad8: myvalue = Double.Parse(myvalue + "8"); break;
                    case Keys.NumPad9: myvalue = Double.Parse(myvalue + "9"); break;
                }
                if (myvalue <= 999999.0) this.Refresh();
                else myvalue = mytmpval;
            }
            if (KeyCode == Keys.Clear)
                Clear();

            // Enter only saves when Refresh has enabled Save, that is for a value of zero or more.
            if (KeyCode == Keys.Enter && BTN_save.Enabled)
                BTN_save_Click(null, EventArgs.Empty);

            if (KeyCode == Keys.Escape)
                BTN_cancel_Click(null, EventArgs.Empty);

            // Backspace cuts the last character off the number's text (123 becomes 12); a
            // single-digit value returns to -1, and -1 stays as it is.
            if (KeyCode == Keys.Back)
            {
                tmpval = myvalue.ToString();
                if (myvalue > 9)
                {
                    myvalue = Double.Parse(tmpval.Substring(0, tmpval.Length - 1));
                }
                else if (myvalue >= 0) myvalue = -1;
                this.Refresh();
            }
        }

        public void SetHeader(string newheader)
        {
            header = newheader;
            // The overridden Refresh only rewrites the buttons' text, so the header drawn in
            // OnPaintBackground needs the repaint below.
            this.Refresh();
            // The background with the header is drawn anew.
            this.Invalidate();
        }

        public void Clear()
        {
            myvalue = -1;
            this.Refresh();
        }

        /// <summary>
        /// Adds to an existing reading, or replaces the -1 value with val.
        /// </summary>
        public void AddValue(double val)
        {
            if (myvalue >= 0) myvalue += val;
            else myvalue = val;
            this.Refresh();
        }

        public double Value
        {
            get
            {
                return myvalue;
            }
            set
            {
                // Any negative value is stored as the -1 value, which also disables Save.
                if (value >= 0) myvalue = value;
                else myvalue = -1;
                this.Refresh();
            }
        }
        public bool NewValueAvailable
        {
            get
            {
                return newval;
            }
        }

        /// <summary>
        /// Raises Done with NewValueAvailable false, so the listener can ignore myvalue.
        /// </summary>
        private void BTN_cancel_Click(object sender, EventArgs e)
        {
            newval = false;
            if (this.Done != null)
            {
                this.Done();
            }
        }

        /// <summary>
        /// Also called from AddKey on Enter with a null sender; Done is then raised with
        /// NewValueAvailable true.
        /// </summary>
        private void BTN_save_Click(object sender, EventArgs e)
        {
            newval = true;
            if (this.Done != null)
            {
                this.Done();
            }
        }
    }
}
