/*
 * A user control that edits when an entry is due, either by date or by odometer, and how the entry
 * repeats. Any change to the radio buttons, the repetition combo box or the end check box runs
 * Reformat, which keeps the due kind and the repetition mode consistent and shows only the fields
 * that apply. Callers load values through SetDue and the Repetition setter and read them back
 * through IsDate, Date, Odometer and the Repetition getter. The combo index is cast straight to
 * Repetition.RepetitionModes, so the order of items added in Localize must match that enum.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AutoManager_core;

namespace AutoManager_WM.Controls
{
	/// <summary>
	/// When an expense or appointment is due, by date or by odometer, and how it repeats: once,
	/// weekly, monthly, yearly or every given distance, with or without an end.
	/// </summary>
	public class Schedule_CTRL : UserControl
	{
		private RadioButton RAB_date;
		private RadioButton RAB_odometer;
		private DateTimePicker DTP_due;
		private NumericTextBox TB_odometer;
		private Label LBL_repetition;
		private ComboBox COB_repetition;
		private Label LBL_step;
		private NumericTextBox TB_step;
		private CheckBox CB_end;
		private DateTimePicker DTP_end;
		private NumericTextBox TB_end;

		public Schedule_CTRL()
		{
			InitializeComponent();
			Localize();
			// Localize restores the previous index, which is -1 on an empty list, so the first
			// item (Once) is selected here.
			COB_repetition.SelectedIndex = 0;
			// Checking the date button also runs Reformat through CheckedChanged. The explicit
			// call below sets the enabled and visible states either way.
			RAB_date.Checked = true;
			Reformat();
		}

		/// <summary>
		/// DTP_end and TB_end share one location; Reformat shows at most one of them at a time.
		/// </summary>
		private void InitializeComponent()
		{
			this.RAB_date = new RadioButton();
			this.RAB_odometer = new RadioButton();
			this.DTP_due = new DateTimePicker();
			this.TB_odometer = new NumericTextBox();
			this.LBL_repetition = new Label();
			this.COB_repetition = new ComboBox();
			this.LBL_step = new Label();
			this.TB_step = new NumericTextBox();
			this.CB_end = new CheckBox();
			this.DTP_end = new DateTimePicker();
			this.TB_end = new NumericTextBox();
			this.SuspendLayout();
			Font bold = new Font("Tahoma", 9F, FontStyle.Bold);

			this.RAB_date.Font = bold;
			this.RAB_date.Location = new Point(3, 3);
			this.RAB_date.Size = new Size(110, 20);
			this.RAB_date.CheckedChanged += new EventHandler(this.Changed);
			this.DTP_due.Format = DateTimePickerFormat.Short;
			this.DTP_due.Location = new Point(116, 3);
			this.DTP_due.Size = new Size(110, 21);

			this.RAB_odometer.Font = bold;
			this.RAB_odometer.Location = new Point(3, 29);
			this.RAB_odometer.Size = new Size(110, 20);
			this.RAB_odometer.CheckedChanged += new EventHandler(this.Changed);
			this.TB_odometer.AllowSpace = false;
			this.TB_odometer.Location = new Point(116, 29);
			this.TB_odometer.Size = new Size(110, 21);

			this.LBL_repetition.Font = bold;
			this.LBL_repetition.Location = new Point(3, 58);
			this.LBL_repetition.Size = new Size(110, 20);
			this.COB_repetition.DropDownStyle = ComboBoxStyle.DropDownList;
			this.COB_repetition.Location = new Point(116, 55);
			this.COB_repetition.Size = new Size(110, 21);
			this.COB_repetition.SelectedIndexChanged += new EventHandler(this.Changed);

			this.LBL_step.Location = new Point(3, 84);
			this.LBL_step.Size = new Size(110, 20);
			this.TB_step.Location = new Point(116, 81);
			this.TB_step.Size = new Size(110, 21);

			this.CB_end.Location = new Point(3, 107);
			this.CB_end.Size = new Size(110, 20);
			this.CB_end.CheckedChanged += new EventHandler(this.Changed);
			this.DTP_end.Format = DateTimePickerFormat.Short;
			this.DTP_end.Location = new Point(116, 107);
			this.DTP_end.Size = new Size(110, 21);
			this.TB_end.Location = new Point(116, 107);
			this.TB_end.Size = new Size(110, 21);

			this.Controls.AddRange(new Control[] { RAB_date, DTP_due, RAB_odometer, TB_odometer, LBL_repetition, COB_repetition, LBL_step, TB_step, CB_end, DTP_end, TB_end });
			this.Name = "Schedule_CTRL";
			this.Size = new Size(232, 132);
			this.ResumeLayout(false);
		}

		public void Localize()
		{
			// Rebuilding the items clears the selection, so the index is saved here and restored
			// at the end.
			int index = COB_repetition.SelectedIndex;
			RAB_date.Text = Config.Language.Translate("Date") + ":";
			RAB_odometer.Text = Config.Language.Translate("Odometer") + ":";
			LBL_repetition.Text = Config.Language.Translate("Repetition") + ":";
			// The step label shows the active car's odometer unit as it is when Localize runs.
			LBL_step.Text = Config.Language.Translate("Every") + " (" + Car.ToShortOdometerUnitString(Config.ActiveCar.Unit) + "):";
			CB_end.Text = Config.Language.Translate("until");
			COB_repetition.Items.Clear();
			COB_repetition.Items.Add(Config.Language.Translate("Once"));
			COB_repetition.Items.Add(Config.Language.Translate("Weekly"));
			COB_repetition.Items.Add(Config.Language.Translate("Monthly"));
			COB_repetition.Items.Add(Config.Language.Translate("Yearly"));
			COB_repetition.Items.Add(Config.Language.Translate("Every") + " ...");
			COB_repetition.SelectedIndex = index;
		}

		/// <summary>
		/// Date repetitions go with a due date and the distance repetition with a due odometer; the
		/// end is a date or an odometer to match.
		/// </summary>
		private void Reformat()
		{
			DTP_due.Enabled = RAB_date.Checked;
			TB_odometer.Enabled = RAB_odometer.Checked;
			Repetition.RepetitionModes mode = SelectedMode;
			// A date due cannot use the distance repetition, so that choice falls back to Once.
			// Setting SelectedIndex raises Changed and reenters Reformat, and the inner call finds
			// the state already consistent.
			if (RAB_date.Checked && mode == Repetition.RepetitionModes.Odometerly) COB_repetition.SelectedIndex = 0;
			// An odometer due cannot use a date repetition. For example, switching to odometer
			// while Weekly is selected moves the choice to index 4, "Every ...".
			if (RAB_odometer.Checked && mode != Repetition.RepetitionModes.Odometerly && mode != Repetition.RepetitionModes.Once) COB_repetition.SelectedIndex = 4;
			// Read again, because the two lines above may have changed the selection.
			mode = SelectedMode;
			bool repeats = mode != Repetition.RepetitionModes.Once;
			LBL_step.Visible = TB_step.Visible = mode == Repetition.RepetitionModes.Odometerly;
			CB_end.Visible = repeats;
			DTP_end.Visible = repeats && mode != Repetition.RepetitionModes.Odometerly;
			TB_end.Visible = mode == Repetition.RepetitionModes.Odometerly;
			// The end fields accept input only while the end box is checked, even when they are
			// hidden.
			DTP_end.Enabled = TB_end.Enabled = CB_end.Checked;
		}

		private void Changed(object sender, EventArgs e)
		{
			Reformat();
		}

		private Repetition.RepetitionModes SelectedMode
		{
			// No selection (-1) is read as Once.
			get { return COB_repetition.SelectedIndex < 0 ? Repetition.RepetitionModes.Once : (Repetition.RepetitionModes)COB_repetition.SelectedIndex; }
		}

		public bool IsDate
		{
			get { return RAB_date.Checked; }
		}

		public DateTime Date
		{
			// .Date drops the time of day the picker holds.
			get { return DTP_due.Value.Date; }
		}

		public double Odometer
		{
			get { return (double)TB_odometer.DecimalValue; }
		}

		/// <summary>
		/// Sets what an entry is due on.
		/// </summary>
		public void SetDue(bool isDate, DateTime date, double odometer)
		{
			DTP_due.Value = date;
			// The box shows whole units; for example, 12345.6 is shown as 12346.
			TB_odometer.DecimalValue = (decimal)Math.Round(odometer);
			RAB_date.Checked = isDate;
			RAB_odometer.Checked = !isDate;
			Reformat();
		}

		public Repetition Repetition
		{
			get
			{
				// One check box supplies both end flags. The step, the end odometer and the end
				// date are always passed, whichever field is visible.
				return new Repetition(SelectedMode, (double)TB_step.DecimalValue, CB_end.Checked, (double)TB_end.DecimalValue,
					CB_end.Checked, DTP_end.Value.Date);
			}
			set
			{
				COB_repetition.SelectedIndex = (int)value.Mode;
				TB_step.DecimalValue = (decimal)value.Odometer;
				// Either end flag checks the single end box.
				CB_end.Checked = value.IsDateTimeEnded || value.IsOdometerEnded;
				DTP_end.Value = value.DateTimeMaximum;
				TB_end.DecimalValue = (decimal)value.OdometerMaximum;
				// Runs after every field is set, so visibility matches the loaded mode and due
				// kind.
				Reformat();
			}
		}

		/// <summary>
		/// A single occurrence of a series is changed on its own: it does not repeat.
		/// </summary>
		public bool RepetitionEnabled
		{
			set { COB_repetition.Enabled = TB_step.Enabled = CB_end.Enabled = value; }
		}
	}
}
