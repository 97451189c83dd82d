using System;
using System.Threading;
using System.Windows.Forms;

using System.Data;

namespace AutoManager_WM.Tabs.Fillups
{
    public partial class Fillups_ListViewer_TABPAGE : UserControl, ITabpage
    {
        private System.ComponentModel.IContainer components = null;

        #region Dispose Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Set while a refill is running. It makes Refresh and RefillList ignore further requests,
        /// and the retry loop keeps going only while it stays true.
        /// </summary>
        bool refilling = false;
        DataTable dt;

        /// <summary>
        /// Refresh in the constructor starts the first fill on a pool thread. That thread only
        /// marshals the work back to the UI thread, once the page has its window.
        /// </summary>
        public Fillups_ListViewer_TABPAGE()
        {
            InitializeComponent();
            Localize();
            Refresh();
        }
        public void Localize()
        {
            this.CMI_add.Text = AutoManager_core.Config.Language.Translate("Add");
            this.CMI_delete.Text = AutoManager_core.Config.Language.Translate("Delete");
            this.CMI_edit.Text = AutoManager_core.Config.Language.Translate("Edit");
        }

        /// <summary>
        /// This refreshes the control and then rebuilds the grid asynchronously. While a rebuild is
        /// still running the call only repaints and queues nothing.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            if (!refilling)
                ThreadPool.QueueUserWorkItem(new WaitCallback(UpdateRunner));
        }
        /// <summary>
        /// Runs on a thread-pool thread. All grid and label work must run on the UI thread, so the
        /// refill is posted through BeginInvoke and the pool thread does not wait for it.
        /// </summary>
        void UpdateRunner(Object stateInfo)
        {
            // A page without a window yet is filled when it gets one (OnHandleCreated).
            if (!this.IsHandleCreated) return;
            // Posted even where InvokeRequired answers false: while the window is still being
            // made, it does so on a pool thread too.
            Refiller_delegate d = new Refiller_delegate(this.RefillList);
            this.BeginInvoke(d);
        }
        delegate void Refiller_delegate();
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Refresh();
        }
        /// <summary>
        /// This rebuilds the grid from the active car's fill-ups, newest first. It makes up to 10
        /// attempts, and any exception is followed by a 2-second sleep before the next one. A
        /// successful pass clears refilling, which ends the loop. If all 10 attempts fail,
        /// refilling is cleared too, so a later Refresh tries again.
        /// </summary>
        void RefillList()
        {
            if (!refilling)
            {
                refilling = true;
                // The loop stops as soon as a pass reaches the end of the try block and clears
                // refilling.
                for (int k = 0; k < 10 && refilling; k++)
                {
                    try
                    {
                        this.LBL_status.Visible = true;
                        this.LBL_status.BringToFront();
                        this.LBL_status.Text = AutoManager_core.Config.Language.Translate("Updating list, please wait ...");
                        this.DG.SuspendLayout();
                        this.DG.Enabled = false;
                        // The old table stays bound until the new one is full: a grid bound to
                        // nothing fails when it loses the focus meanwhile.
                        dt = new DataTable();
                        // With no active car the status label stays in front of the grid.
                        if (AutoManager_core.Config.ActiveCar != null)
                        {
                            // The current row is captured before the table is rebuilt so the same
                            // position can be selected again afterwards.
                            int sel = this.DG.CurrentRowIndex;

                            // Column names are the translated captions. Every row assignment below
                            // looks columns up by the same translated string, so the captions must
                            // stay unique in the active language.
                            dt.Columns.Add(AutoManager_core.Config.Language.Translate("Date"));
                            dt.Columns.Add(AutoManager_core.Config.Language.Translate("Odometer"));
                            dt.Columns.Add(AutoManager_core.Config.Language.Translate("Amount"));
                            dt.Columns.Add(AutoManager_core.Config.Language.Translate("Overall costs"));
                            dt.Columns.Add(AutoManager_core.Config.Language.Translate("Costs per unit"));
                            dt.Columns.Add(AutoManager_core.Config.Language.Translate("Length"));
                            dt.Columns.Add(AutoManager_core.Config.Language.Translate("Full refill?"));
                            dt.Columns.Add(AutoManager_core.Config.Language.Translate("Consumption"));
                            dt.Columns.Add(AutoManager_core.Config.Language.Translate("Notes"));

                            int c = AutoManager_core.Config.ActiveCar.FillUp_Count;
                            // Rows are added in reverse storage order, so grid row r shows fill-up
                            // FillUp_Count - 1 - r. Edit and delete depend on this mapping: with 5
                            // fill-ups, grid row 0 is fill-up 4.
                            for (int i = c - 1; i >= 0; i--)
                            {
                                // The marker alternates with the clock's second, so it changes
                                // only about once a second, not once per row.
                                if (DateTime.Now.Second % 2 == 0)
                                    this.LBL_status.Text = AutoManager_core.Config.Language.Translate("Updating list, please wait ...") + "\r\n [-]";
                                else
                                    this.LBL_status.Text = AutoManager_core.Config.Language.Translate("Updating list, please wait ...") + "\r\n [|]";

                                // Pumping messages lets the label repaint during a long fill. It
                                // also lets user input and other queued calls run in the middle of
                                // the rebuild.
                                Application.DoEvents();

                                DataRow dr = dt.NewRow();
                                dr.BeginEdit();
                                AutoManager_core.FillUp f = AutoManager_core.Config.ActiveCar.GetFillup(i);
                                dr[AutoManager_core.Config.Language.Translate("Date")] = f.DateTime.ToShortDateString();
                                dr[AutoManager_core.Config.Language.Translate("Odometer")] = AutoManager_core.Car.OdometerToString(f.Odometer, AutoManager_core.Config.ActiveCar.Unit);
                                dr[AutoManager_core.Config.Language.Translate("Amount")] = AutoManager_core.FillUp.AmountToString(f.Value, f.Unit);
                                dr[AutoManager_core.Config.Language.Translate("Overall costs")] = "" + f.OverallCosts.ToStandardCurrency();
                                dr[AutoManager_core.Config.Language.Translate("Costs per unit")] = "" + f.CostsPerUnit.ToStandardCurrency() + "/" + AutoManager_core.FillUp.ToShortVolumeUnit(f.Unit);
                                // A negative Length is shown as "-" instead of a distance.
                                if (f.Length >= 0)
                                    dr[AutoManager_core.Config.Language.Translate("Length")] = AutoManager_core.Car.OdometerToString(f.Length, AutoManager_core.Config.ActiveCar.Unit);
                                else
                                    dr[AutoManager_core.Config.Language.Translate("Length")] = "-";
                                if (f.FullRefill)
                                    dr[AutoManager_core.Config.Language.Translate("Full refill?")] = AutoManager_core.Config.Language.Translate("Yes");
                                else
                                    dr[AutoManager_core.Config.Language.Translate("Full refill?")] = AutoManager_core.Config.Language.Translate("No");
                                dr[AutoManager_core.Config.Language.Translate("Consumption")] = AutoManager_core.Config.ActiveCar.GetFillupConsumptionString(i, false);
                                dr[AutoManager_core.Config.Language.Translate("Notes")] = f.Notes;
                                dr.EndEdit();
                                dt.Rows.Add(dr);
                            }
                            // The table is bound once it is full: Mono's DataGrid fails on rows
                            // added to the table it shows. It keeps the row selected before,
                            // which the new table may not have. The cells are read-only, as on
                            // the handheld: a key in a cell's edit box (even a Tab's char) starts
                            // an edit of Mono's new row, and Return then moves past the rows there
                            // are.
                            if (sel >= 0) this.DG.UnSelect(sel);
                            foreach (DataColumn column in dt.Columns) column.ReadOnly = true;
                            this.DG.DataSource = dt;
                            // The old index is restored only if it is still within the new row
                            // count. After a delete at the last row, it is dropped.
                            if (sel >= 0 && sel < c)
                                this.DG.CurrentRowIndex = sel;
                            this.DG.ResumeLayout();
                            this.LBL_status.SendToBack();
                            this.LBL_status.Visible = false;
                        }
                        // This is reached with or without an active car, so the grid is always
                        // re-enabled on success.
                        this.DG.Enabled = true;
                        refilling = false;
                    }
                    catch (Exception) { Thread.Sleep(2000); }
                }
                refilling = false;
            }
        }
        

        /// <summary>
        /// Opens the edit form for the selected row, converting the grid row to the storage index
        /// in reverse order, taken before a dialog opens, since the list may be rebuilt meanwhile.
        /// The list is then refreshed.
        /// </summary>
        public void EditSelectedEntry()
        {
            int row = DG.CurrentRowIndex;
            if (row >= 0 && row < AutoManager_core.Config.ActiveCar.FillUp_Count)
            {
                using (Form dialog = new Fillups_AddEdit_Form(AutoManager_core.Config.ActiveCar.FillUp_Count - 1 - row)) dialog.ShowDialog();
                this.Refresh();
            }
            else
            {
                MessageBox.Show(AutoManager_core.Config.Language.Translate("Please select an entry first!"), AutoManager_core.Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Deletes the selected fill-up after the user confirms. The default button is No, so
        /// pressing Enter does not delete. The row is mapped to the storage index in reverse order.
        /// </summary>
        public void DeleteSelectedEntry()
        {
            int row = DG.CurrentRowIndex;
            if (row >= 0 && row < AutoManager_core.Config.ActiveCar.FillUp_Count)
            {
                DialogResult result = MessageBox.Show(
                    AutoManager_core.Config.Language.Translate("Do you really want to delete this entry?"), 
                    AutoManager_core.Config.Language.Translate("Delete"), 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question, 
                    MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    AutoManager_core.Config.ActiveCar.DeleteFillup(AutoManager_core.Config.ActiveCar.FillUp_Count - 1 - row);
                    this.Refresh();
                }
            }
            else
            {
                MessageBox.Show(AutoManager_core.Config.Language.Translate("Please select an entry first!"), AutoManager_core.Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void CMI_add_Click(object sender, EventArgs e)
        {
            using (Form dialog = new Fillups_AddEdit_Form()) dialog.ShowDialog();
            this.Refresh();
        }

        private void CMI_edit_Click(object sender, EventArgs e)
        {
            EditSelectedEntry();
        }

        private void CMI_delete_Click(object sender, EventArgs e)
        {
            DeleteSelectedEntry();
        }

        /// <summary>
        /// Keeps the whole row highlighted whenever the current cell moves.
        /// </summary>
        private void DG_CurrentCellChanged(object sender, EventArgs e)
        {
            this.DG.Select(this.DG.CurrentCell.RowNumber);
        }
    }
}
