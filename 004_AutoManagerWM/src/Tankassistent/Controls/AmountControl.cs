/*
 * Collects a fuel quantity as a typed decimal string plus a volume unit, for a host that forwards
 * key presses through AddKey and listens for Done. Every state change ends in Refresh, which
 * copies the string and unit onto the display buttons and enables Up, Down and Save to match. Save
 * and Cancel both raise Done and differ only in the flag that NewValueAvailable reports. Reading
 * Value clears that flag, so a host must check NewValueAvailable before it reads Value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.WindowsCE.Forms;
using AutoManager_core;

namespace AutoManager_WM.Tankassistent.Controls
{
    /// <summary>
    /// Summary description for AmountControl.
    /// </summary>
    public class AmountControl : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Button BTN_unit;
        private System.Windows.Forms.Button BTN_value;
        private System.Windows.Forms.Button BTN_unit_down;
        private System.Windows.Forms.Button BTN_unit_up;
        private AutoManager_WM.Controls.MyButton BTN_cancel;
        private AutoManager_WM.Controls.MyButton BTN_save;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Button captions and the painted header are looked up through the language table once, at
        /// construction, so they keep the language that was active then.
        /// </summary>
        public AmountControl()
        {
            // This call is required by the Windows.Forms Form Designer.
			
            InitializeComponent();
			
            // my initialization here...
            this.BTN_cancel.Icon = Media.GetImage("BTN_BG_icon_cancel_unpressed");
            this.BTN_cancel.IconPressed = Media.GetImage("BTN_BG_icon_cancel_pressed");
            this.BTN_cancel.Text = Config.Language.Translate("Cancel").ToUpper();
            this.BTN_save.Icon = Media.GetImage("BTN_BG_icon_ok_unpressed");
            this.BTN_save.IconPressed = Media.GetImage("BTN_BG_icon_ok_pressed");
			this.BTN_save.IconDisabled = Media.GetImage("BTN_BG_icon_ok_disabled");
            this.BTN_save.Text = Config.Language.Translate("Save").ToUpper();
            this.BTN_unit_up.Text = Config.Language.Translate("Up").ToUpper();
            this.BTN_unit_down.Text = Config.Language.Translate("Down").ToUpper();

            this.header = Config.Language.Translate("Fuel quantity");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BTN_unit = new System.Windows.Forms.Button();
			this.BTN_value = new System.Windows.Forms.Button();
			this.BTN_unit_down = new System.Windows.Forms.Button();
			this.BTN_unit_up = new System.Windows.Forms.Button();
			this.BTN_save = new AutoManager_WM.Controls.MyButton();
			this.BTN_cancel = new AutoManager_WM.Controls.MyButton();
			this.SuspendLayout();
			// 
			// BTN_unit
			// 
			this.BTN_unit.BackColor = System.Drawing.Color.White;
			this.BTN_unit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.BTN_unit.ForeColor = System.Drawing.Color.Black;
			this.BTN_unit.Location = new System.Drawing.Point(156, 46);
			this.BTN_unit.Name = "BTN_unit";
			this.BTN_unit.Size = new System.Drawing.Size(81, 38);
			this.BTN_unit.TabIndex = 30;
			this.BTN_unit.TabStop = false;
			// 
			// BTN_value
			// 
			this.BTN_value.BackColor = System.Drawing.Color.White;
			this.BTN_value.Font = new System.Drawing.Font("Courier New", 22F, System.Drawing.FontStyle.Bold);
			this.BTN_value.ForeColor = System.Drawing.Color.Black;
			this.BTN_value.Location = new System.Drawing.Point(3, 46);
			this.BTN_value.Name = "BTN_value";
			this.BTN_value.Size = new System.Drawing.Size(154, 38);
			this.BTN_value.TabIndex = 29;
			this.BTN_value.TabStop = false;
			// 
			// BTN_unit_down
			// 
			this.BTN_unit_down.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(200)), ((System.Byte)(200)));
			this.BTN_unit_down.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.BTN_unit_down.Location = new System.Drawing.Point(156, 83);
			this.BTN_unit_down.Name = "BTN_unit_down";
			this.BTN_unit_down.Size = new System.Drawing.Size(81, 30);
			this.BTN_unit_down.TabIndex = 28;
			this.BTN_unit_down.Click += new System.EventHandler(this.BTN_currency_down_Click);
			// 
			// BTN_unit_up
			// 
			this.BTN_unit_up.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(200)), ((System.Byte)(200)));
			this.BTN_unit_up.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.BTN_unit_up.Location = new System.Drawing.Point(156, 17);
			this.BTN_unit_up.Name = "BTN_unit_up";
			this.BTN_unit_up.Size = new System.Drawing.Size(81, 30);
			this.BTN_unit_up.TabIndex = 27;
			this.BTN_unit_up.Click += new System.EventHandler(this.BTN_currency_up_Click);
			// 
			// BTN_save
			// 
			this.BTN_save.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.BTN_save.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.BTN_save.Location = new System.Drawing.Point(122, 184);
			this.BTN_save.Name = "BTN_save";
			this.BTN_save.Size = new System.Drawing.Size(115, 32);
			this.BTN_save.TabIndex = 25;
			this.BTN_save.Click += new System.EventHandler(this.BTN_save_Click);
			// 
			// BTN_cancel
			// 
			this.BTN_cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.BTN_cancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.BTN_cancel.Location = new System.Drawing.Point(5, 184);
			this.BTN_cancel.Name = "BTN_cancel";
			this.BTN_cancel.Size = new System.Drawing.Size(115, 32);
			this.BTN_cancel.TabIndex = 26;
			this.BTN_cancel.Click += new System.EventHandler(this.BTN_cancel_Click);
			// 
			// AmountControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.Controls.Add(this.BTN_save);
			this.Controls.Add(this.BTN_cancel);
			this.Controls.Add(this.BTN_value);
			this.Controls.Add(this.BTN_unit_down);
			this.Controls.Add(this.BTN_unit);
			this.Controls.Add(this.BTN_unit_up);
			this.Name = "AmountControl";
			this.Size = new System.Drawing.Size(240, 219);
			this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// The unit starts as the configured standard and only changes through the Up and Down
        /// buttons or the VolumeUnit setter.
        /// </summary>
        private AutoManager_core.FillUp.VolumeUnits myunit = Config.StandardVolumeUnit;
        /// <summary>
        /// The amount is kept as the exact typed text so a trailing decimal character or a leading
        /// zero survives between key presses; it is parsed only when Value is read.
        /// </summary>
        private string myvalue = "";
        private string header = "";
        /// <summary>
        /// Set by Save, cleared by Cancel and by every read of Value.
        /// </summary>
        private bool newval = false;

        public delegate void DoneEventHandler();

        /// <summary>
        /// Stays null until a handler is added, which is why both button handlers check it before
        /// raising.
        /// </summary>
        private DoneEventHandler DoneEvent;

        public event DoneEventHandler Done
        {
            add
            {
                DoneEvent += value;
            }
            remove
            {
                DoneEvent -= value;
            }
        }

        /// <summary>
        /// Positions are doubled on VGA screens: a header 100 pixels wide starts at x 33, y 22
        /// normally and at x 116, y 44 on VGA, centred on x 83 or x 166.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.DrawImage(Media.GetImage("TA_BG_money"), 0, 0);
            Font myfont = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
            SolidBrush mybrush = new SolidBrush(Color.FromArgb(0, 25, 25));
            SizeF mysize = e.Graphics.MeasureString(this.header, myfont);
            if (Media.IsVGA)
                e.Graphics.DrawString(this.header, myfont, mybrush, (int)(166 - mysize.Width / 2), 44);
            else
                e.Graphics.DrawString(this.header, myfont, mybrush, (int)(83 - mysize.Width / 2), 22);
            mybrush.Dispose();
            myfont.Dispose();
        }

        /// <summary>
        /// Unit stepping runs CubicMeter, Litre, USGallon: Down works only from Litre or USGallon
        /// and Up only from CubicMeter or Litre, so each end of the chain disables one button.
        /// </summary>
        public override void Refresh()
        {
            this.BTN_value.Text = this.myvalue;
            this.BTN_unit.Text = AutoManager_core.FillUp.ToShortVolumeUnit(this.myunit);
            if (this.myunit != AutoManager_core.FillUp.VolumeUnits.Litre && this.myunit != AutoManager_core.FillUp.VolumeUnits.USGallon)
                this.BTN_unit_down.Enabled = false;
            else
                this.BTN_unit_down.Enabled = true;
            if (this.myunit != AutoManager_core.FillUp.VolumeUnits.CubicMeter && this.myunit != AutoManager_core.FillUp.VolumeUnits.Litre)
                this.BTN_unit_up.Enabled = false;
            else
                this.BTN_unit_up.Enabled = true;
            // Save stays disabled while the text is empty or only spaces, which also blocks the
            // Enter shortcut in AddKey.
            if (this.myvalue.Trim().Length == 0)
                this.BTN_save.Enabled = false;
            else
                this.BTN_save.Enabled = true;
            base.Refresh();
        }

        /// <summary>
        /// Handles digits, the decimal separator, Clear, Enter, Escape and Back; any other key is
        /// ignored.
        /// </summary>
        public void AddKey(System.Windows.Forms.Keys KeyCode)
        {
			if ((KeyCode >= Keys.D0 && KeyCode <= Keys.D9) || (KeyCode >= Keys.NumPad0 && KeyCode <= Keys.NumPad9))
			{
				// Value returns -1 for empty or unparsable text, so the first digit after such
				// text starts a fresh number; this read also clears the saved flag.
				if (this.Value == -1)
					this.myvalue = "";
				switch (KeyCode)
				{
					case Keys.D0:
						this.myvalue += "0";
						break;
					case Keys.D1:
						this.myvalue += "1";
						break;
					case Keys.D2:
						this.myvalue += "2";
						break;
					case Keys.D3:
						this.myvalue += "3";
						break;
					case Keys.D4:
						this.myvalue += "4";
						break;
					case Keys.D5:
						this.myvalue += "5";
						break;
					case Keys.D6:
						this.myvalue += "6";
						break;
					case Keys.D7:
						this.myvalue += "7";
						break;
					case Keys.D8:
						this.myvalue += "8";
						break;
					case Keys.D9:
						this.myvalue += "9";
						break;
					case Keys.NumPad0:
						this.myvalue += "0";
						break;
					case Keys.NumPad1:
						this.myvalue += "1";
						break;
					case Keys.NumPad2:
						this.myvalue += "2";
						break;
					case Keys.NumPad3:
						this.myvalue += "3";
						break;
					case Keys.NumPad4:
						this.myvalue += "4";
						break;
					case Keys.NumPad5:
						this.myvalue += "5";
						break;
					case Keys.NumPad6:
						this.myvalue += "6";
						break;
					case Keys.NumPad7:
						this.myvalue += "7";
						break;
					case Keys.NumPad8:
						this.myvalue += "8";
						break;
					case Keys.NumPad9:
						this.myvalue += "9";
						break;
					default:
						break;
				}
				this.Refresh();
			}
			// Besides the separator and decimal keys, two combined key values are matched by their
			// enum string form; the exact comparison means a plain Back press does not match here.
			// The appended character is the one Core reports for floating point, once at most.
			if ((KeyCode == Keys.Separator || KeyCode == Keys.Decimal || 
				KeyCode.ToString().CompareTo("Back, Menu, LMenu")==0 || 
				KeyCode.ToString().CompareTo("Back, ShiftKey, LMenu")==0)
				&& this.myvalue.IndexOf(AutoManager_core.Core.GetFloatPointCharacter()) < 0)
			{
				this.myvalue += AutoManager_core.Core.GetFloatPointCharacter();
				this.Refresh();
			}
			if (KeyCode == Keys.Clear)
			{
				// Clear
				this.Clear();
			}
			// Enter saves only while Save is enabled, so a step with nothing typed stays; Escape
			// cancels at any time.
			if (KeyCode == Keys.Enter && BTN_save.Enabled)
				BTN_save_Click(null, EventArgs.Empty); // Save
			if (KeyCode == Keys.Escape)
				BTN_cancel_Click(null, EventArgs.Empty); // Cancel
			// On empty text this only refreshes the display.
			if (KeyCode == Keys.Back)
			{
				// Remove last number
                if (this.myvalue.Length > 0)
					this.myvalue = this.myvalue.Substring(0, this.myvalue.Length - 1);
				this.Refresh();
			}
        }

        public void SetHeader(string newheader)
        {
            this.header = newheader;
            this.Refresh();
        }

        public void Clear()
        {
            this.myvalue = "";
            this.Refresh();
        }

        /// <summary>
        /// Adds to a valid current amount and replaces an empty or unparsable one: 20 plus 5 gives
        /// "25", while empty text plus 5 gives "5".
        /// </summary>
        public void AddValue(double val)
        {
            if (this.Value >= 0)
            {
                this.myvalue = "" + (this.Value + val);
            }
            else
            {
                this.myvalue = "" + val;
            }
            this.Refresh();
        }

        /// <summary>
        /// Appends the text as given, with no digit check, so the result can fail to parse and
        /// Value then reports -1.
        /// </summary>
        public void AddValue(string val)
        {
            this.myvalue += val;
            this.Refresh();
        }

		/// <summary>
		/// Changing the unit here does not refresh the buttons until something calls Refresh.
		/// </summary>
		public AutoManager_core.FillUp.VolumeUnits VolumeUnit
		{
			get
			{
				return this.myunit;
			}
			set
			{
				this.myunit = value;
			}
		}

        /// <summary>
        /// Returns -1 for empty text and for text Core cannot parse, so callers must treat any
        /// negative result as no amount.
        /// </summary>
        public double Value
        {
            get
            {
                this.newval = false;
                if (this.myvalue.Trim().Length == 0)
                    return -1;
                else
                {
                    try
                    {
                        return Core.parseDoubleValue(this.myvalue);
                    }
                    catch (Exception)
                    {
                        return -1;
                    }
                }
            }
            set
            {
                // Any negative value clears the text, matching the -1 that the getter uses for no
                // amount.
                if (value >= 0)
                    this.myvalue = "" + value;
                else
                    this.myvalue = "";
                this.Refresh();
            }
        }
        public bool NewValueAvailable
        {
            get { return this.newval; }
        }

		/// <summary>
		/// Steps CubicMeter to Litre and Litre to USGallon; USGallon stays put, and Refresh has
		/// already disabled this button there.
		/// </summary>
		private void BTN_currency_up_Click(object sender, EventArgs e)
		{
			if (myunit == AutoManager_core.FillUp.VolumeUnits.CubicMeter)
				myunit = AutoManager_core.FillUp.VolumeUnits.Litre;
			else if (myunit == AutoManager_core.FillUp.VolumeUnits.Litre)
				myunit = AutoManager_core.FillUp.VolumeUnits.USGallon;
			this.Refresh();
		}


		/// <summary>
		/// Steps USGallon to Litre and Litre to CubicMeter; CubicMeter stays put.
		/// </summary>
		private void BTN_currency_down_Click(object sender, EventArgs e)
		{
			if (myunit == AutoManager_core.FillUp.VolumeUnits.USGallon)
				myunit = AutoManager_core.FillUp.VolumeUnits.Litre;
			else if (myunit == AutoManager_core.FillUp.VolumeUnits.Litre)
				myunit = AutoManager_core.FillUp.VolumeUnits.CubicMeter;
			this.Refresh();
		}

		/// <summary>
		/// Clears the flag so a host that checks NewValueAvailable after Done discards the entry.
		/// </summary>
		private void BTN_cancel_Click(object sender, EventArgs e)
		{
			this.newval = false;
			if (this.DoneEvent != null)
			{
				this.DoneEvent();
			}
		}

		/// <summary>
		/// Sets the flag before raising Done so handlers see NewValueAvailable as true until they
		/// read Value.
		/// </summary>
		private void BTN_save_Click(object sender, EventArgs e)
		{
			this.newval = true;
			if (this.DoneEvent != null)
			{
				this.DoneEvent();
			}
		}
    }
}
