/*
 * Lists the active car's costs in a read-only grid, either by date or by odometer, optionally
 * filtered to one category picked in a combo box. Refresh is the central step: it rebuilds the
 * category list, fetches a cost array from the active car, fills a new DataTable in reverse array
 * order, restores the grid's row, and updates the entry count and total. The costs array is shared
 * with SelectedCost, which maps a grid row back to an array index, so edit, delete and duplicate
 * act on whatever Refresh last loaded. Each add, edit, delete or duplicate that goes ahead calls
 * Refresh afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AutoManager_core;

namespace AutoManager_WM.Tabs.Expenses {
    public class Expenses_ListViewer_TABPAGE : UserControl, ITabpage {
        public enum ViewerMode { DateCosts, OdometerCosts }

        private ViewerMode myMode = ViewerMode.DateCosts;
        /// <summary>
        /// Category filter held by name; null means no filter. RefreshCategories resets it to null
        /// when no listed category carries this name.
        /// </summary>
        private string myCategory;
        /// <summary>
        /// Array last loaded by Refresh. Grid row r shows costs[costs.Length - 1 - r], because rows
        /// are added from the end of the array.
        /// </summary>
        private Cost[] costs;
        /// <summary>
        /// True while RefreshCategories refills the combo box, so COB_cat_SelectedIndexChanged
        /// ignores the index changes this causes instead of calling Refresh again from inside
        /// Refresh.
        /// </summary>
        private bool refreshingCat = false;

        private System.Windows.Forms.Panel PNL_buffer_left;
        private System.Windows.Forms.Panel PNL_buffer_right;
        private System.Windows.Forms.Panel PNL_buffer_bottom;
        private System.Windows.Forms.Panel PNL_center;
        private System.Windows.Forms.Label LBL_mode;
        private System.Windows.Forms.ContextMenu CM;
        private System.Windows.Forms.MenuItem CMI_add;
        private System.Windows.Forms.MenuItem CMI_edit;
        private System.Windows.Forms.MenuItem CMI_delete;
        private System.Windows.Forms.DataGrid DG;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label LBL_costsum_value;
        private System.Windows.Forms.Label LBL_costsum;
        private System.Windows.Forms.MenuItem MI_dupli;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox COB_cat;
        private System.Windows.Forms.Panel panel3;
        private System.ComponentModel.IContainer components = null;

        public Expenses_ListViewer_TABPAGE()
		{
			InitializeComponent();
            // Fills the grid once the controls exist; with no active car only the category list
            // and mode label are set.
            Refresh();
		}

        /// <summary>
        /// Refreshes even when the name is unchanged. A name that matches no listed category is
        /// cleared to null by RefreshCategories during that Refresh.
        /// </summary>
        public void SetCategory(string cat) {
            myCategory = cat;
            Refresh();
        }

        public void SetMode(ViewerMode mode) {
            if (myMode != mode) {
                myMode = mode;
                Refresh();
            }
        }

        /// <summary>
        /// Rebuilds everything from Config.ActiveCar. With no active car, only the category list
        /// and mode label are updated, and the grid keeps its previous table.
        /// </summary>
        public override void Refresh() {
 	        base.Refresh();
            
            RefreshCategories();

            switch (myMode) {
                case ViewerMode.DateCosts:
                    LBL_mode.Text = Config.Language.Translate("Costs by date");
                    break;
                case ViewerMode.OdometerCosts:
                    LBL_mode.Text = Config.Language.Translate("Costs by odometer");
                    break;
                // Reached only for an out-of-range enum value, which is reset to DateCosts.
                default:
                    myMode = ViewerMode.DateCosts;
                    LBL_mode.Text = Config.Language.Translate("Costs by date");
                    break;
            }

            if (Config.ActiveCar != null) {
                double totalcost = 0;

                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();
                
                // myCategory was already checked by RefreshCategories above, so a name no longer
                // listed has become null here and the unfiltered query runs.
                if (myCategory != null) {
                    if (myMode == ViewerMode.DateCosts)
                        costs = Config.ActiveCar.GetDateCosts(myCategory);
                    else
                        costs = Config.ActiveCar.GetOdometerCosts(myCategory);
                } else {
                    if (myMode == ViewerMode.DateCosts)
                        costs = Config.ActiveCar.GetDateCosts();
                    else
                        costs = Config.ActiveCar.GetOdometerCosts();
                }

                // Saved before the DataSource is replaced, so the same row position can be
                // restored afterwards.
                int rowIndex = DG.CurrentRowIndex;
                DG.SuspendLayout();

                System.Data.DataTable DT = new System.Data.DataTable();

				// Columns are named by translated strings, and rows below are indexed by the same
				// Translate calls, so both must yield the same text.
				if (myMode == ViewerMode.DateCosts) DT.Columns.Add(Config.Language.Translate("Date")); 
                else DT.Columns.Add(Config.Language.Translate("Odometer"));
				DT.Columns.Add(Config.Language.Translate("Title"));
                DT.Columns.Add(Config.Language.Translate("Notes"));
                DT.Columns.Add(Config.Language.Translate("Repetition"));
                DT.Columns.Add(Config.Language.Translate("Type"));
				DT.Columns.Add(Config.Language.Translate("Value"));
                
                int nextCostsIndex = 0;
                // Walks the array backwards: with 5 costs, grid row 0 shows costs[4] and row 4
                // shows costs[0]. SelectedCost applies the inverse mapping.
                for (int i = costs.Length -1; i >= 0; i--) {
                    System.Data.DataRow myDataRow;
					myDataRow = DT.NewRow();
					myDataRow.BeginEdit();
                    if (myMode == ViewerMode.DateCosts) myDataRow[Config.Language.Translate("Date")] = costs[i].DateTime.ToShortDateString();
                    else myDataRow[Config.Language.Translate("Odometer")] = Car.OdometerToString(costs[i].Odometer, Config.ActiveCar.Unit);
                    myDataRow[Config.Language.Translate("Title")] = costs[i].Title;
                    myDataRow[Config.Language.Translate("Notes")] = costs[i].Notes;
                    myDataRow[Config.Language.Translate("Repetition")] = costs[i].Repetition.ToString();
					// Positive amounts are labelled Income; zero and negative amounts are labelled
					// Expense.
					if (costs[i].Money.Value > 0) myDataRow[Config.Language.Translate("Type")] = Config.Language.Translate("Income");
					else myDataRow[Config.Language.Translate("Type")] = Config.Language.Translate("Expense");
                    myDataRow[Config.Language.Translate("Value")] = Money.FormatMoneyShort(costs[i].Money);
                    // Only entries dated today or earlier go into the total; later ones are
                    // counted in nextCostsIndex. This test uses DateTime in both modes.
                    if (costs[i].DateTime <= DateTime.Today) totalcost += costs[i].Money.Value;
                    else nextCostsIndex++;
					myDataRow.EndEdit();
					DT.Rows.Add(myDataRow);
                }

                // Mono's grid keeps the old table's selection, which then reaches rows that are
                // gone. The cells are read-only, as on the handheld: a key in a cell's edit box
                // (even a Tab's char) starts an edit of Mono's new row, and Return then moves
                // past the rows there are.
                if (rowIndex >= 0) DG.UnSelect(rowIndex);
                foreach (System.Data.DataColumn column in DT.Columns) column.ReadOnly = true;
                DG.DataSource = DT;
                DG.ResumeLayout();
                // Restores the row only while it still lies inside the new list; for example, with
                // rowIndex 7 and 5 costs, the grid keeps the position the new table gives it.
                if (rowIndex >= 0 && rowIndex < costs.Length)
                    DG.CurrentRowIndex = rowIndex;

                // Shows past entries followed by future ones in brackets: 10 costs with 3 dated
                // after today gives "7(3) Entries".
                LBL_costsum.Text = costs.Length - nextCostsIndex + "(" + nextCostsIndex + ") " + Config.Language.Translate("Entries");
                // Raw Money.Value amounts are summed and then shown in Config.StandardCurrency.
                LBL_costsum_value.Text = Money.FormatMoneyLong(new Money(totalcost, Config.StandardCurrency));
                Cursor.Current = Cursors.Default;
                Cursor.Hide();
            }
        }

        /// <summary>
        /// Sets only the menu texts; the mode label, column names and sums get translated text on
        /// each Refresh.
        /// </summary>
        public void Localize() {
            CMI_add.Text = Config.Language.Translate("Add");
            CMI_delete.Text = Config.Language.Translate("Delete");
            CMI_edit.Text = Config.Language.Translate("Edit");
            MI_dupli.Text = Config.Language.Translate("Duplicate");
        }

        /// <summary>
        /// Returns -1 when nothing usable is selected. Any exception from SelectedCost, such as
        /// null with no current row or an index outside costs, is turned into -1. Callers check for
        /// -1 before touching SelectedCost.
        /// </summary>
        private int SelectedCostID {
            get {
                try {
                    return SelectedCost.ID;
                } catch (Exception) {
                    return -1;
                }
            }
        }
        private Cost SelectedCost {
            get {
                // Inverts the reverse fill order of Refresh: row r maps to costs[Length - 1 - r].
                if (DG.CurrentRowIndex >= 0) return costs[costs.Length - 1 - DG.CurrentRowIndex];
                else return null;
            }
        }

        #region BUTTON HANDLERS

        private void CMI_add_Click(object sender, EventArgs e) {
            // Refresh runs after the modal dialog closes, whatever result the dialog returned.
            using (Form dialog = new Expenses_AddEdit_Form()) dialog.ShowDialog();
            Refresh();
        }
        private void CMI_edit_Click(object sender, EventArgs e) {
            EditSelectedEntry();
        }
        private void CMI_delete_Click(object sender, EventArgs e) {
            DeleteSelectedEntry();
        }

        public void EditSelectedEntry() {
            if (SelectedCostID != -1) {
                // MasterID -1 marks an entry without a master, which opens directly. Other entries
                // ask first: Yes edits this entry, No edits the master entry, and Cancel (the
                // default button) does nothing.
                if (SelectedCost.MasterID == -1) {
                    using (Form dialog = new Expenses_AddEdit_Form(SelectedCostID, false)) dialog.ShowDialog();
                    Refresh();
                } else {
                    DialogResult result = MessageBox.Show(Config.Language.Translate("Edit this single entry only? (Press No to edit full repetition entry)"), Config.Language.Translate("Edit repetition entry?"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    if (result == DialogResult.Yes) {
                        using (Form dialog = new Expenses_AddEdit_Form(SelectedCostID, false)) dialog.ShowDialog();
                        Refresh();
                    }
                    if (result == DialogResult.No) {
                        using (Form dialog = new Expenses_AddEdit_Form(SelectedCost.MasterID, false)) dialog.ShowDialog();
                        Refresh();
                    }
                }
            } else MessageBox.Show(Config.Language.Translate("Please select an entry first!"), Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        public void DeleteSelectedEntry() {
            if (SelectedCostID != -1) {
                // One-time entries, and entries without a master, need only a Yes/No confirmation;
                // they are then deleted with true.
                if (SelectedCost.Repetition.Mode == Repetition.RepetitionModes.Once || SelectedCost.MasterID == -1) {
                    DialogResult result = MessageBox.Show(Config.Language.Translate("Do you really want to delete this entry?"), Config.Language.Translate("Delete?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes) {
                        Config.ActiveCar.DeleteCost(SelectedCostID, true);
                        Refresh();
                    }
                } else {
                    // For an entry belonging to a repetition, Yes passes false and No passes true.
                    // The prompt pairs false with this single entry and true with the whole
                    // series, and Cancel deletes nothing.
                    DialogResult result = MessageBox.Show(Config.Language.Translate("Delete this single entry only? (Press No to delete full entry including all repetitions)"), Config.Language.Translate("Delete repetition entry?"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    if (result == DialogResult.Yes) {
                        Config.ActiveCar.DeleteCost(SelectedCostID, false);
                        Refresh();
                    }
                    if (result == DialogResult.No) {
                        Config.ActiveCar.DeleteCost(SelectedCostID, true);
                        Refresh();
                    }
                }
            } else MessageBox.Show(Config.Language.Translate("Please select an entry first!"), Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        #endregion

        private void MI_dupli_Click(object sender, EventArgs e) {
            // Uses the same -1 check as edit and delete before opening the dialog, passing true as
            // its second argument.
            if (SelectedCostID != -1) {
                using (Form dialog = new Expenses_AddEdit_Form(SelectedCostID, true)) dialog.ShowDialog();
                Refresh();
            } else MessageBox.Show(Config.Language.Translate("Please select an entry first!"), Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private void DG_CurrentCellChanged(object sender, EventArgs e) {
            // Turns a cell change into a highlight of the whole current row.
            DG.Select(DG.CurrentCell.RowNumber);
        }

        /// <summary>
        /// Index 0 is always the no-filter entry. Global cost categories from Data follow, then the
        /// active car's own cost categories. Runs at the start of every Refresh.
        /// </summary>
        private void RefreshCategories() {
            this.refreshingCat = true;
            // Fill the list
            this.COB_cat.Items.Clear();
            this.COB_cat.Items.Add("[" + Config.Language.Translate("No category filter") + "]");
            
            if (Config.ActiveCar != null) {
                List<Category> allGlobal = Data.GetCategoryFilteredList(Category.CategoryTypes.Costs);
                for (int i = 0; i < allGlobal.Count; i++) this.COB_cat.Items.Add(allGlobal[i]);

                for (int i = 0; i < Config.ActiveCar.Category_Count; i++)
                    if (Config.ActiveCar.GetCategory(i).Type == Category.CategoryTypes.Costs) {
                        this.COB_cat.Items.Add(Config.ActiveCar.GetCategory(i));
                    }
            }

            // Keep the filter's category, chosen again by its name, as another car lists other
            // categories at other places. Where it is gone, fall back to no filter.
            COB_cat.SelectedIndex = 0;
            // Stops at the first name match. If a global category and a car category share a name,
            // the global one, listed earlier, is selected.
            for (int i = 1; i < COB_cat.Items.Count && COB_cat.SelectedIndex == 0; i++)
                if (((Category)COB_cat.Items[i]).Name == myCategory) COB_cat.SelectedIndex = i;
            if (COB_cat.SelectedIndex == 0) myCategory = null;
            this.refreshingCat = false;
        }

        /// <summary>
        /// Occurs, when the selected index of the list changed
        /// </summary>
        /// <param name="sender">triggering object</param>
        /// <param name="e">event arguments</param>
        private void COB_cat_SelectedIndexChanged(object sender, EventArgs e) {
            // A user's choice stores the category's name rather than the object, then reloads the
            // grid. Index 0 clears the filter.
            if (!refreshingCat) {
                if (COB_cat.SelectedIndex == 0) myCategory = null;
                else myCategory = ((Category)COB_cat.SelectedItem).Name;
                Refresh();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grey buffer panels on the left, right, bottom and top frame PNL_center. Inside it, the
        /// mode label docks at the top, the grid fills the middle, and the category box and sum
        /// panel dock at the bottom. The grid's context menu offers add, edit, delete and
        /// duplicate.
        /// </summary>
        private void InitializeComponent() {
            this.PNL_buffer_left = new System.Windows.Forms.Panel();
            this.PNL_buffer_right = new System.Windows.Forms.Panel();
            this.PNL_buffer_bottom = new System.Windows.Forms.Panel();
            this.PNL_center = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.COB_cat = new System.Windows.Forms.ComboBox();
            this.DG = new System.Windows.Forms.DataGrid();
            this.CM = new System.Windows.Forms.ContextMenu();
            this.CMI_add = new System.Windows.Forms.MenuItem();
            this.CMI_edit = new System.Windows.Forms.MenuItem();
            this.CMI_delete = new System.Windows.Forms.MenuItem();
            this.MI_dupli = new System.Windows.Forms.MenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LBL_costsum = new System.Windows.Forms.Label();
            this.LBL_costsum_value = new System.Windows.Forms.Label();
            this.LBL_mode = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.PNL_center.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_buffer_left
            // 
            this.PNL_buffer_left.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.PNL_buffer_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNL_buffer_left.Location = new System.Drawing.Point(0, 0);
            this.PNL_buffer_left.Name = "PNL_buffer_left";
            this.PNL_buffer_left.Size = new System.Drawing.Size(5, 137);
            // 
            // PNL_buffer_right
            // 
            this.PNL_buffer_right.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.PNL_buffer_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.PNL_buffer_right.Location = new System.Drawing.Point(169, 0);
            this.PNL_buffer_right.Name = "PNL_buffer_right";
            this.PNL_buffer_right.Size = new System.Drawing.Size(5, 137);
            // 
            // PNL_buffer_bottom
            // 
            this.PNL_buffer_bottom.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.PNL_buffer_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_buffer_bottom.Location = new System.Drawing.Point(0, 137);
            this.PNL_buffer_bottom.Name = "PNL_buffer_bottom";
            this.PNL_buffer_bottom.Size = new System.Drawing.Size(174, 2);
            // 
            // PNL_center
            // 
            this.PNL_center.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.PNL_center.Controls.Add(this.DG);
            this.PNL_center.Controls.Add(this.panel2);
            this.PNL_center.Controls.Add(this.COB_cat);
            this.PNL_center.Controls.Add(this.panel1);
            this.PNL_center.Controls.Add(this.LBL_mode);
            this.PNL_center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_center.Location = new System.Drawing.Point(5, 5);
            this.PNL_center.Name = "PNL_center";
            this.PNL_center.Size = new System.Drawing.Size(164, 132);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 88);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(164, 5);
            // 
            // COB_cat
            // 
            this.COB_cat.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.COB_cat.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.COB_cat.Location = new System.Drawing.Point(0, 93);
            this.COB_cat.Name = "COB_cat";
            this.COB_cat.Size = new System.Drawing.Size(164, 27);
            this.COB_cat.TabIndex = 6;
            this.COB_cat.SelectedIndexChanged += new System.EventHandler(this.COB_cat_SelectedIndexChanged);
            // 
            // DG
            // 
            this.DG.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.DG.BackgroundColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.DG.ContextMenu = this.CM;
            this.DG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.DG.ForeColor = System.Drawing.Color.Black;
            this.DG.GridLineColor = System.Drawing.Color.FromArgb(175, 175, 175);
            this.DG.HeaderBackColor = System.Drawing.Color.FromArgb(175, 175, 175);
            this.DG.HeaderForeColor = System.Drawing.Color.Black;
            this.DG.Location = new System.Drawing.Point(0, 14);
            this.DG.Name = "DG";
            this.DG.SelectionBackColor = System.Drawing.Color.FromArgb(200, 100, 50);
            this.DG.SelectionForeColor = System.Drawing.Color.Black;
            this.DG.Size = new System.Drawing.Size(164, 74);
            this.DG.TabIndex = 2;
            this.DG.CurrentCellChanged += new System.EventHandler(this.DG_CurrentCellChanged);
            // 
            // CM
            // 
            this.CM.MenuItems.Add(this.CMI_add);
            this.CM.MenuItems.Add(this.CMI_edit);
            this.CM.MenuItems.Add(this.CMI_delete);
            this.CM.MenuItems.Add(this.MI_dupli);
            // 
            // CMI_add
            // 
            this.CMI_add.Text = "Add";
            this.CMI_add.Click += new System.EventHandler(this.CMI_add_Click);
            // 
            // CMI_edit
            // 
            this.CMI_edit.Text = "Edit";
            this.CMI_edit.Click += new System.EventHandler(this.CMI_edit_Click);
            // 
            // CMI_delete
            // 
            this.CMI_delete.Text = "Delete";
            this.CMI_delete.Click += new System.EventHandler(this.CMI_delete_Click);
            // 
            // MI_dupli
            // 
            this.MI_dupli.Text = "Duplicate";
            this.MI_dupli.Click += new System.EventHandler(this.MI_dupli_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.panel1.Controls.Add(this.LBL_costsum);
            this.panel1.Controls.Add(this.LBL_costsum_value);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 120);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(164, 12);
            // 
            // LBL_costsum
            // 
            this.LBL_costsum.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.LBL_costsum.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.LBL_costsum.Location = new System.Drawing.Point(0, 0);
            this.LBL_costsum.Name = "LBL_costsum";
            this.LBL_costsum.Size = new System.Drawing.Size(119, 12);
            this.LBL_costsum.Text = "-";
            // 
            // LBL_costsum_value
            // 
            this.LBL_costsum_value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_costsum_value.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.LBL_costsum_value.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.LBL_costsum_value.Location = new System.Drawing.Point(59, 0);
            this.LBL_costsum_value.Name = "LBL_costsum_value";
            this.LBL_costsum_value.Size = new System.Drawing.Size(105, 20);
            this.LBL_costsum_value.Text = "-";
            this.LBL_costsum_value.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_mode
            // 
            this.LBL_mode.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.LBL_mode.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_mode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.LBL_mode.Location = new System.Drawing.Point(0, 0);
            this.LBL_mode.Name = "LBL_mode";
            this.LBL_mode.Size = new System.Drawing.Size(164, 14);
            this.LBL_mode.Text = "ab Zeitpunkt";
            this.LBL_mode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(5, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(164, 5);
            // 
            // Expenses_ListViewer_TABPAGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.PNL_center);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.PNL_buffer_left);
            this.Controls.Add(this.PNL_buffer_right);
            this.Controls.Add(this.PNL_buffer_bottom);
            this.Name = "Expenses_ListViewer_TABPAGE";
            this.Size = new System.Drawing.Size(174, 139);
            this.PNL_center.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
