/*
 * A base form for editing a ScheduledEntry. Subclasses call Fill to show an entry and override
 * Save to store the result. Save runs only from the Save menu item, after a non-empty title is
 * confirmed. The title and notes are trimmed and a null category becomes "", and the form closes
 * after Save returns. The schedule, title, notes and category controls are protected so subclasses
 * can read their values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AutoManager_core;

namespace AutoManager_WM.Controls
{
	/// <summary>
	/// What the expense and appointment forms share: a title, when the entry is due and how it
	/// repeats, notes and a category, with Save and Cancel. A title left empty is refused.
	/// </summary>
	public class ScheduledEntry_Form : Form
	{
		private System.ComponentModel.IContainer components = null;
		private MainMenu mainMenu1;
		private MenuItem MI_save;
		private MenuItem MI_cancel;
		protected TopBar_CTRL TBC;
		private TabControl TCTRL;
		protected TabPage TP_main;
		private TabPage TP_notes;
		private TabPage TP_cat;
		private Label LBL_title;
		protected TextBox TB_title;
		protected Schedule_CTRL SC;
		protected Notes_CTRL notes_CTRL1;
		protected CategorySelector_CTRL CSB;

		public ScheduledEntry_Form()
		{
			InitializeComponent();
			Localize();
			// Config.ActiveCar must already be set when the form is created.
			TBC.CarString = Config.ActiveCar.ToString();
		}

		/// <summary>
		/// Shows the entry's values; a generated occurrence of a series is changed alone, so its
		/// repetition is not offered.
		/// </summary>
		protected void Fill(ScheduledEntry entry, bool isDate, bool repetitionEnabled)
		{
			CSB.SetCategory(entry.Category);
			TB_title.Text = entry.Title;
			notes_CTRL1.Text = entry.Notes;
			// The entry's own date flag is protected, so the caller passes isDate.
			SC.SetDue(isDate, entry.DateTime, entry.Odometer);
			// Set after SetDue so the due kind is already in place when the setter's Reformat
			// checks the mode against it.
			SC.Repetition = entry.Repetition;
			SC.RepetitionEnabled = repetitionEnabled;
		}

		/// <summary>
		/// The occurrences deleted from a series stay deleted when the series is saved anew.
		/// </summary>
		protected static void KeepSkippers(ScheduledEntry old, ScheduledEntry entry)
		{
			// Each ForEach call binds to the AddRepetitionSkipper overload matching the list type.
			// Items are appended without clearing, so skippers already on entry stay and may
			// repeat.
			old.SkippersDT.ForEach(entry.AddRepetitionSkipper);
			old.SkippersOD.ForEach(entry.AddRepetitionSkipper);
		}

		/// <summary>
		/// Stores the entry; called by Save once the title is given.
		/// </summary>
		protected virtual void Save(string title, string notes, string category)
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

		private void InitializeComponent()
		{
			this.mainMenu1 = new MainMenu();
			this.MI_save = new MenuItem();
			this.MI_cancel = new MenuItem();
			this.TBC = new TopBar_CTRL();
			this.TCTRL = new TabControl();
			this.TP_main = new TabPage();
			this.LBL_title = new Label();
			this.TB_title = new TextBox();
			this.SC = new Schedule_CTRL();
			this.TP_notes = new TabPage();
			this.notes_CTRL1 = new Notes_CTRL();
			this.TP_cat = new TabPage();
			this.CSB = new CategorySelector_CTRL();
			this.TCTRL.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.MI_save);
			this.mainMenu1.MenuItems.Add(this.MI_cancel);
			this.MI_save.Click += new EventHandler(this.MI_save_Click);
			this.MI_cancel.Click += new EventHandler(this.MI_cancel_Click);
			// 
			// TBC
			// 
			this.TBC.Dock = DockStyle.Top;
			this.TBC.Name = "TBC";
			this.TBC.Size = new Size(240, 40);
			// 
			// TCTRL
			// 
			this.TCTRL.Controls.Add(this.TP_main);
			this.TCTRL.Controls.Add(this.TP_notes);
			this.TCTRL.Controls.Add(this.TP_cat);
			this.TCTRL.Dock = DockStyle.Fill;
			this.TCTRL.Name = "TCTRL";
			// 
			// TP_main
			// 
			this.TP_main.AutoScroll = true;
			this.TP_main.BackColor = Color.White;
			this.TP_main.Controls.Add(this.LBL_title);
			this.TP_main.Controls.Add(this.TB_title);
			this.TP_main.Controls.Add(this.SC);
			this.LBL_title.Font = new Font("Tahoma", 9F, FontStyle.Bold);
			this.LBL_title.Location = new Point(7, 4);
			this.LBL_title.Size = new Size(226, 20);
			this.TB_title.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TB_title.Location = new Point(7, 25);
			this.TB_title.Size = new Size(226, 21);
			this.SC.Location = new Point(4, 52);
			// 
			// TP_notes
			// 
			this.TP_notes.BackColor = Color.FromArgb(222, 222, 222);
			this.TP_notes.Controls.Add(this.notes_CTRL1);
			this.notes_CTRL1.Dock = DockStyle.Fill;
			// 
			// TP_cat
			// 
			this.TP_cat.BackColor = Color.FromArgb(222, 222, 222);
			this.TP_cat.Controls.Add(this.CSB);
			this.CSB.Dock = DockStyle.Fill;
			// 
			// ScheduledEntry_Form
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.FromArgb(222, 222, 222);
			this.ClientSize = new Size(240, 320);
			this.ControlBox = false;
			this.Controls.Add(this.TCTRL);
			this.Controls.Add(this.TBC);
			this.Menu = this.mainMenu1;
			this.Name = "ScheduledEntry_Form";
			this.Text = "AutoManager";
			this.TCTRL.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Localize all GUI elements
		/// </summary>
		public virtual void Localize()
		{
			MI_cancel.Text = Config.Language.Translate("Cancel");
			MI_save.Text = Config.Language.Translate("Save");
			LBL_title.Text = Config.Language.Translate("Title");
			TP_main.Text = Config.Language.Translate("Main");
			TP_notes.Text = Config.Language.Translate("Notes");
			TP_cat.Text = Config.Language.Translate("Category");
		}

		private void MI_cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void MI_save_Click(object sender, EventArgs e)
		{
			// A title made only of whitespace is refused and the form stays open.
			if (TB_title.Text.Trim().Length == 0)
			{
				MessageBox.Show(Config.Language.Translate("Please enter at least a title!"), Config.Language.Translate("Missing field!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			string cat = CSB.SelectedCategory;
			if (cat == null) cat = "";
			// Close follows Save, so if Save throws, the form stays open.
			Save(TB_title.Text.Trim(), notes_CTRL1.Text.Trim(), cat);
			this.Close();
		}
	}
}
