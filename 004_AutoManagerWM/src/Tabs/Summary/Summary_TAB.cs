/*
 * Provides the Summary tab: a user control filled by one car summary page, plus a "Summary" menu
 * whose items open entry dialogs for the active car. The constructor builds the controls, sets the
 * translated texts, wires the click handlers and then fills the menu. Each handler does nothing
 * without an active car; otherwise it shows its dialog modally, disposes it and refreshes the tab.
 * Refresh and Localize both pass through to the summary page, so redrawing or relocalizing this
 * tab updates the page as well.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Microsoft.WindowsCE.Forms;
using AutoManager_core;
using AutoManager_WM.Tabs.Appointments;
using AutoManager_WM.Tabs.Checklist;
using AutoManager_WM.Tabs.Logbook;
using AutoManager_WM.Tabs.Expenses;
using AutoManager_WM.Tankassistent;
using MASPware.Updater;

namespace AutoManager_WM.Tabs.Summary
{
	public class Summary_TAB : System.Windows.Forms.UserControl, ITab
	{
		#region fields

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Root menu handed out by GetTabMenu; the constructor gives it its sub-items.
		/// </summary>
		private MenuItem miMenu = new MenuItem();
		private MenuItem miFillUpAssi = new MenuItem();
		private MenuItem miSEPA = new MenuItem();
		private MenuItem miAddFillup = new MenuItem();
		private MenuItem miAddCost = new MenuItem();
		private MenuItem miAddAppointment = new MenuItem();
		private MenuItem miAddLogbookEntry = new MenuItem();
		private MenuItem miAddChecklistEntry = new MenuItem();

		private CarSummary_TABPAGE carSummary_TABPAGE1;

		#endregion

		public Summary_TAB()
		{
			this.InitializeComponent();

			// Runs after InitializeComponent, so the summary page already exists and is localized
			// too.
			this.Localize();

			this.miFillUpAssi.Click += new EventHandler(miFillUpAssi_Click);
			this.miAddFillup.Click += new EventHandler(miAddFillup_Click);
			this.miAddAppointment.Click += new EventHandler(miAddAppointment_Click);
			this.miAddChecklistEntry.Click += new EventHandler(miAddChecklistEntry_Click);
			this.miAddCost.Click += new EventHandler(miAddCost_Click);
			this.miAddLogbookEntry.Click += new EventHandler(miAddLogbookEntry_Click);

			// Clearing first means the menu ends up holding exactly these five items, in this
			// order.
			this.miMenu.MenuItems.Clear();
			this.miMenu.MenuItems.Add(miAddFillup);
			this.miMenu.MenuItems.Add(miAddCost);
			this.miMenu.MenuItems.Add(miAddAppointment);
			this.miMenu.MenuItems.Add(miAddLogbookEntry);
			this.miMenu.MenuItems.Add(miAddChecklistEntry);
		}

		public override void Refresh()
		{
			base.Refresh();

			// Passing the refresh on makes the summary page redraw its figures after a dialog has
			// changed data.
			if (carSummary_TABPAGE1 != null)
				carSummary_TABPAGE1.Refresh();
		}

		#region ITab Members

		/// <summary>
		/// Lokalisiert den Tab
		/// </summary>
		public void Localize()
		{
			// Texts come from Config.Language.Translate, keyed by English phrases; calling
			// Localize again after a language change retitles every item and the page.
			this.miMenu.Text = Config.Language.Translate("Summary");

			this.miFillUpAssi.Text = Config.Language.Translate("Start fill-up assistant");
			this.miSEPA.Text = "-";
			this.miAddFillup.Text = Config.Language.Translate("Add fillup");
			this.miAddCost.Text = Config.Language.Translate("Add expense");
			this.miAddAppointment.Text = Config.Language.Translate("Add appointment");
			this.miAddChecklistEntry.Text = Config.Language.Translate("Add checklist entry");
			this.miAddLogbookEntry.Text = Config.Language.Translate("Add logbook entry");

			if (carSummary_TABPAGE1 != null)
				carSummary_TABPAGE1.Localize();
		}

		/// <summary>
		/// Gibt die Tab Menu-Items zurück
		/// </summary>
		public MenuItem GetTabMenu()
		{
			// Returns the same instance on every call, with the sub-items the constructor added.
			return miMenu;
		}
		#endregion

		#region menu events
		private void miFillUpAssi_Click(object o, EventArgs e)
		{
			if (Config.ActiveCar != null)
			{
				Tankassistent.StartForm ass = new AutoManager_WM.Tankassistent.StartForm();
				ass.ShowDialog();
				ass.Dispose();

				// Refreshes whatever the dialog did, unlike the add handlers, which compare counts
				// first.
				this.Refresh();
			}
		}

		private void miAddFillup_Click(object o, EventArgs e)
		{
			if (Config.ActiveCar != null)
			{
				// The count is taken before the dialog opens. For example, 12 before and 13 after
				// triggers a redraw, while a cancelled dialog leaves 12 and skips it.
				int oldFUCount = Config.ActiveCar.FillUp_CountUF;
				
				// Opens the same form as the fill-up assistant item.
				Tankassistent.StartForm ass = new AutoManager_WM.Tankassistent.StartForm();
				ass.ShowDialog();
				ass.Dispose();

				if (oldFUCount != Config.ActiveCar.FillUp_CountUF)
					this.Refresh();
			}
		}

		private void miAddAppointment_Click(object o, EventArgs e)
		{
			if (Config.ActiveCar != null)
			{
				int oldCount = Config.ActiveCar.Appointment_CountUF;
				
				Appointments_AddEdit_Form f = new Appointments_AddEdit_Form();
				f.ShowDialog();
				f.Dispose();

				if (oldCount != Config.ActiveCar.Appointment_CountUF)
					this.Refresh();
			}
		}

		private void miAddChecklistEntry_Click(object o, EventArgs e)
		{
			if (Config.ActiveCar != null)
			{
				int oldCount = Config.ActiveCar.CheckListItem_Count;
				
				Checklist_AddEdit_Form f = new Checklist_AddEdit_Form();
				f.ShowDialog();
				f.Dispose();

				if (oldCount != Config.ActiveCar.CheckListItem_Count)
					this.Refresh();
			}
		}

		private void miAddCost_Click(object o, EventArgs e)
		{
			if (Config.ActiveCar != null)
			{
				int oldCount = Config.ActiveCar.Cost_Count;
				
				Expenses_AddEdit_Form f = new Expenses_AddEdit_Form();
				f.ShowDialog();
				f.Dispose();

				if (oldCount != Config.ActiveCar.Cost_Count)
					this.Refresh();
			}
		}

		private void miAddLogbookEntry_Click(object o, EventArgs e)
		{
			if (Config.ActiveCar != null)
			{
				// Logbook entries are counted through LogBook.Entries, not through a count
				// property on the car.
				int oldCount = Config.ActiveCar.LogBook.Entries.Count;
				
				Logbook_AddEdit_Form f = new Logbook_AddEdit_Form();
				f.ShowDialog();
				f.Dispose();

				if (oldCount != Config.ActiveCar.LogBook.Entries.Count)
					this.Refresh();
			}
		}
		#endregion



		#region IDisposable

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so in practice only the base disposal
			// runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.carSummary_TABPAGE1 = new AutoManager_WM.Tabs.Summary.CarSummary_TABPAGE();
			this.SuspendLayout();
			// 
			// carSummary_TABPAGE1
			// 
			this.carSummary_TABPAGE1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.carSummary_TABPAGE1.Location = new System.Drawing.Point(0, 0);
			this.carSummary_TABPAGE1.Name = "carSummary_TABPAGE1";
			this.carSummary_TABPAGE1.Size = new System.Drawing.Size(240, 199);
			this.carSummary_TABPAGE1.TabIndex = 1;
			// 
			// Summary_TAB
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.Controls.Add(this.carSummary_TABPAGE1);
			this.Name = "Summary_TAB";
			this.Size = new System.Drawing.Size(240, 199);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
