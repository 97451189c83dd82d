using System;
using System.Windows.Forms;
using AutoManager_core;
using AutoManager_WM.Tankassistent.Controls;

namespace AutoManager_WM.Tankassistent
{
	/// <summary>
	/// The refuelling assistant: one step at a time (date, odometer, fuel quantity, price per
	/// unit), then full tank and notes; saving adds the fill-up to the active car and shows its
	/// consumption. Cancel at any step closes and adds nothing. Works as the main window of the
	/// refuelling program and as a dialog of the main program.
	/// </summary>
	public class StartForm : Form
	{
		private DateControl dateControl;
		private OdometerControl odometerControl;
		private AmountControl amountControl;
		private MoneyControl moneyControl;
		private Control[] steps;
		private int step = 0;

		private Car car;
		private DateTime date;
		private double odometer;
		private double amount;
		private FillUp.VolumeUnits unit;

		public StartForm()
		{
			InitializeComponent();
			car = Config.ActiveCar;

			dateControl.SetHeader(Config.Language.Translate("Set date"));
			dateControl.Value = DateTime.Today;
			odometerControl.SetHeader(Config.Language.Translate("Odometer value"));
			odometerControl.SetOdometerUnit(car.Unit);
			amountControl.SetHeader(Config.Language.Translate("Fuel quantity"));
			ShowStep(0);
		}

		private void InitializeComponent()
		{
			this.dateControl = new DateControl();
			this.odometerControl = new OdometerControl();
			this.amountControl = new AmountControl();
			this.moneyControl = new MoneyControl();
			this.steps = new Control[] { dateControl, odometerControl, amountControl, moneyControl };
			this.SuspendLayout();
			foreach (Control c in steps)
			{
				c.Dock = DockStyle.Fill;
				c.Visible = false;
				this.Controls.Add(c);
			}
			this.dateControl.Done += new DateControl.DoneEventHandler(this.dateControl_Done);
			this.odometerControl.Done += new OdometerControl.DoneEventHandler(this.odometerControl_Done);
			this.amountControl.Done += new AmountControl.DoneEventHandler(this.amountControl_Done);
			this.moneyControl.Done += new MoneyControl.DoneEventHandler(this.moneyControl_Done);
			// 
			// StartForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.KeyPreview = true;
			this.Name = "StartForm";
			this.Text = "AutoManager";
			this.WindowState = FormWindowState.Maximized;
			this.KeyDown += new KeyEventHandler(this.StartForm_KeyDown);
			this.ResumeLayout(false);
		}

		private void ShowStep(int newstep)
		{
			step = newstep;
			for (int i = 0; i < steps.Length; i++)
				steps[i].Visible = (i == step);
			steps[step].Focus();
		}

		/// <summary>
		/// Hardware keys go to the step on screen.
		/// </summary>
		private void StartForm_KeyDown(object sender, KeyEventArgs e)
		{
			switch (step)
			{
				case 0: dateControl.AddKey(e.KeyCode); break;
				case 1: odometerControl.AddKey(e.KeyCode); break;
				case 2: amountControl.AddKey(e.KeyCode); break;
				case 3: moneyControl.AddKey(e.KeyCode); break;
			}
			e.Handled = true;
		}

		private void dateControl_Done()
		{
			if (!dateControl.NewValueAvailable) { Close(); return; }
			date = dateControl.Value;
			ShowStep(1);
		}

		private void odometerControl_Done()
		{
			if (!odometerControl.NewValueAvailable) { Close(); return; }
			odometer = odometerControl.Value;
			ShowStep(2);
		}

		private void amountControl_Done()
		{
			// Reading Value resets the flag, so the flag is checked first.
			if (!amountControl.NewValueAvailable) { Close(); return; }
			unit = amountControl.VolumeUnit;
			amount = amountControl.Value;
			moneyControl.SetHeader(Config.Language.Translate("Price per") + " " + FillUp.ToLongVolumeUnit(unit));
			ShowStep(3);
		}

		/// <summary>
		/// The last step: asks for full tank and notes, adds the fill-up, shows the consumption and
		/// closes.
		/// </summary>
		private void moneyControl_Done()
		{
			if (!moneyControl.NewValueAvailable) { Close(); return; }
			Money money = moneyControl.Money;

			FullRefillDialogForm fullRefillDialog = new FullRefillDialogForm(car.Name);
			fullRefillDialog.ShowDialog();
			NotesDialogForm notesDialog = new NotesDialogForm(car.Name);
			notesDialog.ShowDialog();

			car.AddFillup(new FillUp(date, amount, odometer, unit, money, moneyControl.MoneyMode, notesDialog.Notes, fullRefillDialog.FullRefill));
			fullRefillDialog.Dispose();
			notesDialog.Dispose();
			using (Form dialog = new SummaryForm(car)) dialog.ShowDialog();
			Close();
		}
	}
}
