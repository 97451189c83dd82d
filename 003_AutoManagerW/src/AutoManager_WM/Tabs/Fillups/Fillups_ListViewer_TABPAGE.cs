/*
 * Shows the active car's fill-ups as a read-only table, newest first. Refresh builds a new
 * DataTable of display strings on each call, binds it to the grid and puts the current row back at
 * the same position. DG_CurrentCellChanged then widens any cell move to a whole-row selection.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace AutoManager_WM.Tabs.Fillups
{
    public class Fillups_ListViewer_TABPAGE : UserControl
    {
        public Fillups_ListViewer_TABPAGE()
        {
            InitializeComponent();
        }

        DataTable dt;
        private DataGrid DG;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// base.Refresh repaints first. The table is rebuilt only with an active car; otherwise the
        /// old table stays bound.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            // Daten aktualisieren
            if (AutoManager_core.Config.ActiveCar != null)
            {
                // Waitcursor
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();

                // DataGrid
                DG.SuspendLayout();

                //aktuelle Zeile
                int sel = DG.CurrentRowIndex;
                // Mono's grid keeps the old table's selection, which then reaches rows that are gone.
                if (sel >= 0 && sel < dt.Rows.Count) DG.UnSelect(sel);

                // DataTable
                dt = new DataTable();

                // DataColumns
                dt.Columns.Add("Date");
                dt.Columns.Add("Odometer");
                dt.Columns.Add("Amount");
                dt.Columns.Add("Overall costs");
                dt.Columns.Add("Costs per unit");
                dt.Columns.Add("Length");
                dt.Columns.Add("Full refill?");
                dt.Columns.Add("Consumption");
                dt.Columns.Add("Notes");

                // DataRows
                for (int i = AutoManager_core.Config.ActiveCar.FillUp_Count - 1; i >= 0; i--)
                {
                    DataRow dr = dt.NewRow();
                    dr.BeginEdit();

                    AutoManager_core.FillUp curr = AutoManager_core.Config.ActiveCar.GetFillup(i);

                    dr["Date"] = curr.DateTime.ToShortDateString();
                    dr["Odometer"] = AutoManager_core.Car.OdometerToString(curr.Odometer, AutoManager_core.Config.ActiveCar.Unit);
                    dr["Amount"] = AutoManager_core.FillUp.AmountToString(curr.Value, curr.Unit);
                    dr["Overall costs"] = curr.OverallCosts.ToStandardCurrency().ToString();

                    dr["Costs per unit"] = curr.CostsPerUnit.ToStandardCurrency().ToString() + "/" + AutoManager_core.FillUp.ToShortVolumeUnit(curr.Unit);

                    // A negative Length is shown as "-".
                    if (curr.Length >= 0)
                        dr["Length"] = AutoManager_core.Car.OdometerToString(curr.Length, AutoManager_core.Config.ActiveCar.Unit);
                    else
                        dr["Length"] = "-";
                    if (curr.FullRefill)
                        dr["Full refill?"] = "Yes";
                    else
                        dr["Full refill?"] = "No";

                    dr["Consumption"] = AutoManager_core.Config.ActiveCar.GetFillupConsumptionString(i, false);
                    dr["Notes"] = curr.Notes;
                    dr.EndEdit();

                    dt.Rows.Add(dr);
                }

                DG.DataSource = dt;
                // Mono's read-only grid without rows ends the program when it takes the focus or a key.
                DG.Enabled = dt.Rows.Count > 0;
                DG.ResumeLayout();

                // aktuelle Zeile wieder einstellen
                if (sel >= 0 && sel < AutoManager_core.Config.ActiveCar.FillUp_Count)
                    DG.CurrentRowIndex = sel;

                Cursor.Current = Cursors.Default;
                Cursor.Hide();
            }
        }

        private void DG_CurrentCellChanged(object sender, EventArgs e)
        {
            // Any cell move selects its whole row.
            DG.Select(DG.CurrentCell.RowNumber);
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
            this.DG = new System.Windows.Forms.DataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            // 
            // DG
            // 
            this.DG.AllowSorting = false;
            this.DG.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.DG.BackgroundColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.DG.DataMember = "";
            this.DG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG.Font = new System.Drawing.Font("Tahoma", 10F);
            this.DG.ForeColor = System.Drawing.Color.FromArgb(0, 25, 25);
            this.DG.GridLineColor = System.Drawing.Color.FromArgb(0, 25, 25);
            this.DG.HeaderBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.DG.HeaderForeColor = System.Drawing.Color.FromArgb(0, 25, 25);
            this.DG.Location = new System.Drawing.Point(0, 0);
            this.DG.Name = "DG";
            this.DG.ReadOnly = true;
            this.DG.SelectionBackColor = System.Drawing.Color.FromArgb(200, 100, 50);
            this.DG.SelectionForeColor = System.Drawing.Color.FromArgb(0, 25, 25);
            this.DG.Size = new System.Drawing.Size(240, 150);
            this.DG.TabIndex = 2;
            this.DG.CurrentCellChanged += new System.EventHandler(this.DG_CurrentCellChanged);
            // 
            // Fillups_ListViewer_TABPAGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.DG);
            this.Name = "Fillups_ListViewer_TABPAGE";
            this.Size = new System.Drawing.Size(240, 150);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
