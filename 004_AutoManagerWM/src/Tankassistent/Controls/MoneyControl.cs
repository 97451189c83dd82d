/*
 * A Windows Forms control that collects a money amount as typed text, together with a currency
 * picked from Data's currency list. AddKey turns key codes into edits: it appends digits or a
 * single decimal separator, removes the last character, clears, saves or cancels. Every edit calls
 * Refresh, which copies the text and currency name onto two display buttons and enables or
 * disables the arrows and Save. Save and Cancel both raise Done and differ only in newval, which
 * the host must read through NewValueAvailable before reading Value, because the Value getter
 * resets it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AutoManager_WM.Controls;
using AutoManager_core;
using static AutoManager_core.Config;
using static AutoManager_core.FillUp;

namespace AutoManager_WM.Tankassistent.Controls
{
	public class MoneyControl : UserControl
	{
		#region Events + Delegates
		public delegate void DoneEventHandler();
		/// <summary>
		/// Backing delegate for Done; it is invoked only from the Save and Cancel handlers, after
		/// newval has been set.
		/// </summary>
		private DoneEventHandler DoneEvent;
		
		public event DoneEventHandler Done
		{
			add
			{
				this.DoneEvent += value;
			}
			remove
			{
				this.DoneEvent -= value;
			}
		}

		#endregion

		private System.Windows.Forms.Button BTN_currency;
		private System.Windows.Forms.Button BTN_value;
		private MyButton BTN_currency_down;
		private MyButton BTN_currency_up;
		private MyButton BTN_cancel;
		private MyButton BTN_save;

		private MoneyModes mymode = MoneyModes.CostsPerUnit;
		/// <summary>
		/// Index into Data's currency list; the arrow handlers keep it between 0 and
		/// Data.CurrencyCount - 1.
		/// </summary>
		private int currency_id = 0;
		/// <summary>
		/// Raw typed text, not a number; Value parses it again on every read.
		/// </summary>
		private string myvalue = "";
		private string header = "";
		/// <summary>
		/// Set true by Save, and false by Cancel and by every read of Value.
		/// </summary>
		private bool newval = false;

		private System.ComponentModel.IContainer components = null;

		#region Own Events and Properties

		/// <summary>
		/// A new Font and brush are created on each paint and disposed after it.
		/// </summary>
		protected override void OnPaintBackground (System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.DrawImage(Media.GetImage("TA_BG_money"), 0, 0);

			Font f = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
			SolidBrush b = new SolidBrush(Color.FromArgb(0, 25, 25));
			SizeF psize = e.Graphics.MeasureString(header, f);
			// VGA mode doubles the coordinates: the header is centred on x 166 at y 44 instead of
			// x 83 at y 22.
			if (Media.IsVGA)
				e.Graphics.DrawString(header, f, b, (int)(166 - psize.Width / 2), 44);
			else
				e.Graphics.DrawString(header, f, b, (int)(83 - psize.Width / 2), 22);
			b.Dispose();
			f.Dispose();
		}

		/// <summary>
		/// Refreshes the current input.
		/// </summary>
		public override void Refresh()
		{
			BTN_value.Text = myvalue;
			BTN_currency.Text = Data.GetCurrency(currency_id).ShortName;
			// Down is enabled while a later currency exists. With 3 currencies, id 1 gives 2 < 3,
			// so Down is enabled; at id 2 it is disabled.
			if (currency_id + 1 < Data.CurrencyCount)
				BTN_currency_down.Enabled = true;
			else
				BTN_currency_down.Enabled = false;
			if (currency_id > 0)
				BTN_currency_up.Enabled = true;
			else
				BTN_currency_up.Enabled = false;
			if (myvalue.Trim().Length == 0)	// disable save button if no input has been typed
				BTN_save.Enabled = false;
			else
				BTN_save.Enabled = true;

			base.Refresh();
		}

		public void AddKey(System.Windows.Forms.Keys KeyCode)
		{
			// Key codes 48–57 are D0–D9 and 96–105 are NumPad0–NumPad9, so the switch below always
			// matches and appends one digit.
			if (((int)KeyCode >= 48 && (int)KeyCode <= 57) || ((int)KeyCode >= 96 && (int)KeyCode <= 105))	// [0-9]
			{
				switch (KeyCode)
				{
					case Keys.D0:
						myvalue += "0";
						break;
					case Keys.D1:
						myvalue += "1";
						break;
					case Keys.D2:
						myvalue += "2";
						break;
					case Keys.D3:
						myvalue += "3";
						break;
					case Keys.D4:
						myvalue += "4";
						break;
					case Keys.D5:
						myvalue += "5";
						break;
					case Keys.D6:
						myvalue += "6";
						break;
					case Keys.D7:
						myvalue += "7";
						break;
					case Keys.D8:
						myvalue += "8";
						break;
					case Keys.D9:
						myvalue += "9";
						break;
					
					case Keys.NumPad0:
						myvalue += "0";
						break;
					case Keys.NumPad1:
						myvalue += "1";
						break;
					case Keys.NumPad2:
						myvalue += "2";
						break;
					case Keys.NumPad3:
						myvalue += "3";
						break;
					case Keys.NumPad4:
						myvalue += "4";
						break;
					case Keys.NumPad5:
						myvalue += "5";
						break;
					case Keys.NumPad6:
						myvalue += "6";
						break;
					case Keys.NumPad7:
						myvalue += "7";
						break;
					case Keys.NumPad8:
						myvalue += "8";
						break;
					case Keys.NumPad9:
						myvalue += "9";
						break;
				}
				Refresh();
			}


			// Besides the separator and decimal keys, two key combinations are matched by their
			// ToString text. A value holds one separator at most; a second is not appended.
			if ((KeyCode == Keys.Separator || KeyCode == Keys.Decimal || KeyCode.ToString().CompareTo("Back, Menu, LMenu") == 0 || KeyCode.ToString().CompareTo("Back, ShiftKey, LMenu") == 0)
				&& myvalue.IndexOf(Core.GetFloatPointCharacter()) < 0)
			{
				// GetFloatPointCharacter is used for both the duplicate check and the append, so
				// the text never holds two separators.
				myvalue += Core.GetFloatPointCharacter();
				Refresh();
			}

			// Clear
			if (KeyCode == Keys.Clear)
				Clear();

			// OK / Return, only while Save is enabled
			if (KeyCode == Keys.Enter && BTN_save.Enabled)
				BTN_save_Click(null, EventArgs.Empty);

			// Cancel / Escape
			if (KeyCode == Keys.Escape)
				BTN_cancel_Click(null, EventArgs.Empty);

			// Backspace
			if (KeyCode == Keys.Back)
			{
				// Backspace on empty text leaves it empty but still refreshes.
				if (myvalue.Length > 0)
					myvalue = myvalue.Substring(0, myvalue.Length - 1);
				Refresh();
			}
		}

		public void SetHeader(string newheader)
		{
			header = newheader;
			Refresh();
		}

		public void Clear()
		{
			myvalue = "";
			Refresh();
		}

		/// <summary>
		/// Adds a value to the current input.
		/// </summary>
		/// <param name="val">Value</param>	
		public void AddValue(double val)
		{
			// Value is -1 for empty or unparsable text, so val then replaces the text; for example
			// "2.5" plus 1 becomes "3.5". Reading Value here also clears newval.
			if (this.Value >= 0)
				myvalue = (this.Value + val).ToString();
			else
				myvalue = val.ToString();
			Refresh();
		}

		/// <summary>
		/// Appends the text without checking it; invalid text later makes Value return -1.
		/// </summary>
		public void AddValue(string val)
		{
			myvalue += val;
			Refresh();
		}

		/// <summary>
		/// Gets or sets the current mode of this input control.
		/// </summary>
		public MoneyModes MoneyMode
		{
			get { return mymode; }
			set { mymode = value; }
		}

		/// <summary>
		/// Get/set the current value. Returns -1 if no input has been made.
		/// </summary>
		public double Value
		{
			get
			{
				newval = false;
				// Whitespace-only text counts as empty; both empty text and parse failures return
				// -1, so a caller cannot tell them apart.
				if (myvalue.Trim().Length == 0)
					return -1;
				else
					try
					{
						return Core.parseDoubleValue(myvalue);
					}
					catch (Exception)
					{
						return -1;
					}
			}
			set
			{
				// CostsPerUnit keeps 2 decimals and any other mode 3, e.g. 1.23456 becomes "1.23" or
				// "1.235". ToString uses the current culture, so the separator must match what
				// Core.parseDoubleValue expects.
				if (mymode == MoneyModes.CostsPerUnit)
					myvalue = System.Math.Round(value, 2).ToString();
				else
					myvalue = System.Math.Round(value, 3).ToString();

				Refresh();
			}
		}

		public Currency Currency
		{
			get
			{
				return Data.GetCurrency(this.currency_id);
			}
		}

		public Money Money
		{
			get
			{
				// Builds a new Money on each read; with no input its amount is -1.
				return new Money(this.Value, this.Currency);
			}
		}

		public bool NewValueAvailable
		{
			get 
			{
				return newval;
			}
		}

		#endregion

		#region Constructor + Eventhandler

		public MoneyControl()
		{
			// The buttons exist only after InitializeComponent, so icons and translated labels are
			// set after it.
			InitializeComponent();
			
			BTN_cancel.Icon = Media.GetImage("BTN_BG_icon_cancel_unpressed");
			BTN_cancel.IconPressed = Media.GetImage("BTN_BG_icon_cancel_pressed");
			BTN_cancel.Text = Language.Translate("Cancel").ToUpper();

			BTN_save.Icon = Media.GetImage("BTN_BG_icon_ok_unpressed");
			BTN_save.IconPressed = Media.GetImage("BTN_BG_icon_ok_pressed");
			BTN_save.IconDisabled = Media.GetImage("BTN_BG_icon_ok_disabled");
			BTN_save.Text = Language.Translate("Save").ToUpper();


			BTN_currency_up.Text = Language.Translate("Up").ToUpper();
			BTN_currency_down.Text = Language.Translate("Down").ToUpper();
		}

		private void BTN_currency_up_Click(object sender, EventArgs e)
		{
			// Up moves toward index 0 and Down toward the last currency; the guards keep the index
			// in range.
			if (currency_id > 0)
			{
				currency_id--;
				Refresh();
			}
		}

		private void BTN_currency_down_Click(object sender, EventArgs e)
		{
			if (currency_id < Data.CurrencyCount - 1)
			{
				currency_id++;
				Refresh();
			}
		}

		private void BTN_cancel_Click(object sender, EventArgs e)
		{
			newval = false;
			if (this.DoneEvent != null) 
			{
				this.DoneEvent();
			}
		}

		private void BTN_save_Click(object sender, EventArgs e)
		{
			// newval is set before Done is raised, so handlers see it through NewValueAvailable.
			newval = true;
			if (this.DoneEvent != null)
			{
				this.DoneEvent();
			}
		}

		#endregion

		#region Dispose
		

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is only disposed for explicit disposal, not from a finalizer.
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// The value and currency fields are plain Buttons with TabStop false, used only as
		/// displays. The currency arrow buttons are created hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.BTN_currency = new System.Windows.Forms.Button();
			this.BTN_value = new System.Windows.Forms.Button();
			this.BTN_currency_down = new MyButton();
			this.BTN_currency_up = new MyButton();
			this.BTN_cancel = new MyButton();
			this.BTN_save = new MyButton();
			this.SuspendLayout();
			// 
			// BTN_currency
			// 
			this.BTN_currency.BackColor = Color.White;
			this.BTN_currency.Font = new Font("Courier New", 22F, FontStyle.Bold);
			this.BTN_currency.ForeColor = Color.Black;
			this.BTN_currency.Location = new Point(160, 51);
			this.BTN_currency.Name = "BTN_currency";
			this.BTN_currency.Size = new Size(74, 38);
			this.BTN_currency.TabIndex = 30;
			this.BTN_currency.TabStop = false;
			// 
			// BTN_value
			// 
			this.BTN_value.BackColor = Color.White;
			this.BTN_value.Font = new Font("Courier New", 22F, FontStyle.Bold);
			this.BTN_value.ForeColor = Color.Black;
			this.BTN_value.Location = new Point(6, 51);
			this.BTN_value.Name = "BTN_value";
			this.BTN_value.Size = new Size(155, 38);
			this.BTN_value.TabIndex = 29;
			this.BTN_value.TabStop = false;
			// 
			// BTN_currency_down
			// 
			this.BTN_currency_down.BackColor = Color.FromArgb(200, 200, 200);
			this.BTN_currency_down.Font = new Font("Tahoma", 8F, FontStyle.Bold);
			this.BTN_currency_down.Location = new Point(160, 88);
			this.BTN_currency_down.Name = "BTN_currency_down";
			this.BTN_currency_down.Size = new Size(74, 30);
			this.BTN_currency_down.TabIndex = 28;
			this.BTN_currency_down.Visible = false;
			this.BTN_currency_down.Click += new EventHandler(this.BTN_currency_down_Click);
			// 
			// BTN_currency_up
			// 
			this.BTN_currency_up.BackColor = Color.FromArgb(200, 200, 200);
			this.BTN_currency_up.Font = new Font("Tahoma", 8F, FontStyle.Bold);
			this.BTN_currency_up.Location = new Point(160, 22);
			this.BTN_currency_up.Name = "BTN_currency_up";
			this.BTN_currency_up.Size = new Size(74, 30);
			this.BTN_currency_up.TabIndex = 27;
			this.BTN_currency_up.Visible = false;
			this.BTN_currency_up.Click += new EventHandler(this.BTN_currency_up_Click);
			// 
			// BTN_cancel
			// 
			this.BTN_cancel.BackColor = Color.FromArgb(222, 222, 222);
			this.BTN_cancel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
			this.BTN_cancel.Location = new Point(5, 184);
			this.BTN_cancel.Name = "BTN_cancel";
			this.BTN_cancel.Size = new Size(115, 32);
			this.BTN_cancel.TabIndex = 26;
			this.BTN_cancel.Click += new EventHandler(this.BTN_cancel_Click);
			// 
			// BTN_save
			// 
			this.BTN_save.BackColor = Color.FromArgb(222, 222, 222);
			this.BTN_save.Font = new Font("Tahoma", 9F, FontStyle.Bold);
			this.BTN_save.Location = new Point(122, 184);
			this.BTN_save.Name = "BTN_save";
			this.BTN_save.Size = new Size(115, 32);
			this.BTN_save.TabIndex = 25;
			this.BTN_save.Click += new EventHandler(this.BTN_save_Click);
			// 
			// MoneyControl
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.FromArgb(222, 222, 222);
			this.Controls.Add(this.BTN_currency);
			this.Controls.Add(this.BTN_value);
			this.Controls.Add(this.BTN_currency_down);
			this.Controls.Add(this.BTN_currency_up);
			this.Controls.Add(this.BTN_cancel);
			this.Controls.Add(this.BTN_save);
			this.Name = "MoneyControl";
			this.Size = new Size(240, 219);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
