/*
 * Shows the active car's appointments in a read-only grid, either by date or by odometer,
 * optionally filtered to one category chosen in a combo box. Refresh is the hub: it rebuilds the
 * category list, fetches the matching appointments into apps, builds a DataTable from them and
 * restores the selected row. The add, edit, delete and export menu items act on the grid's current
 * row, which maps straight to an entry of apps. Add, edit and delete call Refresh afterwards so
 * the grid and apps stay in step. The category filter is kept by name in myCategory so it survives
 * each rebuild of the combo box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoManager_core;

namespace AutoManager_WM.Tabs.Appointments
{
    public class Appointments_ListViewer_TABPAGE : UserControl, ITabpage
    {
        /// <summary>
        /// Name of the category used as filter; null means no filter. It is kept as a name rather
        /// than as a combo item because the items are recreated on every refresh.
        /// </summary>
        private string myCategory = null;
        /// <summary>
        /// True while RefreshCategories repopulates the combo box, so the selection handler ignores
        /// the events that this raises.
        /// </summary>
        private bool refreshingCat = false;

        private System.Windows.Forms.Panel PNL_buffer_left;
        private System.Windows.Forms.Panel PNL_buffer_right;
        private System.Windows.Forms.Panel PNL_buffer_top;
        private System.Windows.Forms.Panel PNL_center;
        private System.Windows.Forms.Label LBL_mode;
        private System.Windows.Forms.ContextMenu CM;
        private System.Windows.Forms.MenuItem CMI_add;
        private System.Windows.Forms.MenuItem CMI_edit;
        private System.Windows.Forms.MenuItem CMI_delete;
        private System.Windows.Forms.DataGrid DG;
        private System.Windows.Forms.MenuItem CMI_exportPO;
        private System.Windows.Forms.Panel PNL_buffer_bottom;
        private System.Windows.Forms.ComboBox COB_cat;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Chooses which query Refresh runs and whether the first column shows a date or an
        /// odometer reading.
        /// </summary>
        public enum ViewerMode
        {
            DateAppointments, OdometerAppointments
        }

        private Appointments_ListViewer_TABPAGE.ViewerMode myMode =
            Appointments_ListViewer_TABPAGE.ViewerMode.DateAppointments;

        public Appointments_ListViewer_TABPAGE()
        {
            InitializeComponent();
            // Fills the grid at once; with no active car only the mode label and the category
            // placeholder are set.
            this.Refresh();
        }

        /// <summary>
        /// A different mode re-queries and rebuilds the grid; setting the same mode again does
        /// nothing.
        /// </summary>
        public void SetMode(Appointments_ListViewer_TABPAGE.ViewerMode mode)
        {
            if (myMode != mode)
            {
                myMode = mode;
                this.Refresh();
            }
        }

        /// <summary>
        /// Appointments currently shown, in grid row order, so grid row i stands for apps[i]. It
        /// stays null until Refresh runs with an active car.
        /// </summary>
        private Appointment[] apps;

        /// <summary>
        /// The label and the category list are rebuilt on every call, but apps and the grid only
        /// when a car is active; otherwise the grid keeps its previous content.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            
            // The category list is rebuilt first, so a filter whose category no longer exists
            // falls back to entry 0 before the appointments are queried.
            RefreshCategories();

            // Set mode label
            switch (myMode)
            {
                case ViewerMode.DateAppointments:
                    LBL_mode.Text = Config.Language.Translate("Appointments by date");
                    break;
                case ViewerMode.OdometerAppointments:
                    LBL_mode.Text = Config.Language.Translate("Appointments by odometer");
                    break;
                // Falls back to date mode for any value outside the enum, for example one cast
                // from an integer.
                default:
                    myMode = ViewerMode.DateAppointments;
                    LBL_mode.Text = Config.Language.Translate("Appointments by date");
                    break;
            }
            if (Config.ActiveCar != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();

                // Get appointments
                if (myCategory != null)
                {
                    // A blank or whitespace-only name counts as no filter, so the unfiltered
                    // queries run.
                    if (myCategory.Trim().Length == 0) myCategory = null;
                }
                if (myCategory != null)
                {
                    if (myMode == ViewerMode.DateAppointments)
                        apps = Config.ActiveCar.GetDateAppointments(myCategory);
                    else
                        apps = Config.ActiveCar.GetOdometerAppointments(myCategory);
                }
                else
                {
                    if (myMode == ViewerMode.DateAppointments)
                        apps = Config.ActiveCar.GetDateAppointments();
                    else
                        apps = Config.ActiveCar.GetOdometerAppointments();
                }

                // Store position
                int currentRow = DG.CurrentRowIndex;

                // Gather data
                DG.SuspendLayout();
                // The column names are translated strings, and each cell below is addressed by
                // translating the same text again, so header and key match in every language.
                System.Data.DataTable DT = new System.Data.DataTable();
                if (myMode == ViewerMode.DateAppointments)
                    DT.Columns.Add(Config.Language.Translate("Date"));
                else
                    DT.Columns.Add(Config.Language.Translate("Odometer"));
                DT.Columns.Add(Config.Language.Translate("Title"));
                DT.Columns.Add(Config.Language.Translate("Notes"));
                DT.Columns.Add(Config.Language.Translate("Repetition"));
                // Rows are added in the order of apps, which keeps the grid row index and the
                // array index aligned for SelectedAppointment.
                for (int i = 0; i < apps.Length; i++)
                {
                    System.Data.DataRow dr = DT.NewRow();
                    dr.BeginEdit();
                    if (myMode == ViewerMode.DateAppointments)
                        dr[Config.Language.Translate("Date")] =
                            apps[i].DateTime.ToShortDateString();
                    else
                        dr[Config.Language.Translate("Odometer")] =
                            Car.OdometerToString(apps[i].Odometer, Config.ActiveCar.Unit);
                    dr[Config.Language.Translate("Title")] = apps[i].Title;
                    dr[Config.Language.Translate("Notes")] = apps[i].Notes;
                    dr[Config.Language.Translate("Repetition")] = apps[i].Repetition.ToString();
                    dr.EndEdit();
                    DT.Rows.Add(dr);
                }
                // Mono's grid keeps the old table's selection, which then reaches rows that are
                // gone. The cells are read-only, as on the handheld: a key in a cell's edit box
                // (even a Tab's char) starts an edit of Mono's new row, and Return then moves
                // past the rows there are.
                if (currentRow >= 0) DG.UnSelect(currentRow);
                foreach (System.Data.DataColumn column in DT.Columns) column.ReadOnly = true;
                DG.DataSource = DT;
                // After layout resumes, the old row is restored only if it still exists: with row
                // 5 current and a new list of 3 appointments, 5 < 3 fails and the grid keeps its
                // default position.
                DG.ResumeLayout();

                // Restore position
                if (currentRow > -1)
                    if (currentRow < apps.Length)
                        DG.CurrentRowIndex = currentRow;

                Cursor.Current = Cursors.Default;
                Cursor.Hide();
            }
        }

        /// <summary>
        /// Menu texts are set here; Refresh then retranslates the mode label, the column headers
        /// and the category placeholder.
        /// </summary>
        public void Localize()
        {
            CMI_add.Text = Config.Language.Translate("Add");
            CMI_delete.Text = Config.Language.Translate("Delete");
            CMI_edit.Text = Config.Language.Translate("Edit");
            CMI_exportPO.Text = Config.Language.Translate("Export to Pocket Outlook");
            this.Refresh();
        }

        #region C&P from Appointments ListViewber

        /// <summary>
        /// Any exception while reading the selection maps to -1. With no current row,
        /// SelectedAppointment returns null, reading ID throws, and the caller gets -1. Callers
        /// check for -1 before they use SelectedAppointment.
        /// </summary>
        private int SelectedAppointmentID
        {
            get
            {
                try
                {
                    return SelectedAppointment.ID;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Relies on apps matching the grid row by row, so it must not be read between a change of
        /// apps and the rebinding of the grid.
        /// </summary>
        private Appointment SelectedAppointment
        {
            get
            {
                if (DG.CurrentRowIndex >= 0)
                    return apps[DG.CurrentRowIndex];
                else
                    return null;
            }
        }

        private void CMI_add_Click(object sender, EventArgs e)
        {
            // The dialog is modal and disposed on return; Refresh then shows whatever it added.
            using (Form dialog = new Appointments_AddEdit_Form()) dialog.ShowDialog();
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
        /// A MasterID of -1 opens the entry directly. Otherwise the user picks: Yes edits this
        /// entry by its own ID, No opens the entry named by MasterID, and Cancel, the default
        /// button, leaves everything unchanged without a refresh.
        /// </summary>
        public void EditSelectedEntry()
        {
            if (SelectedAppointmentID != -1)
            {
                if (SelectedAppointment.MasterID == -1)
                {
                    using (Form dialog = new Appointments_AddEdit_Form(SelectedAppointmentID)) dialog.ShowDialog();
                    this.Refresh();
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        Config.Language.Translate("Edit this single entry only? (Press No to edit full repetition entry)"),
                        Config.Language.Translate("Edit repetition entry?"),
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    if (result == DialogResult.Yes)
                    {
                        using (Form dialog = new Appointments_AddEdit_Form(SelectedAppointmentID)) dialog.ShowDialog();
                        this.Refresh();
                    }
                    if (result == DialogResult.No)
                    {
                        using (Form dialog = new Appointments_AddEdit_Form(SelectedAppointment.MasterID)) dialog.ShowDialog();
                        this.Refresh();
                    }
                }
            }
            else
            {
                MessageBox.Show(Config.Language.Translate("Please select an entry first!"),
                    Config.Language.Translate("Not possible"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Entries with a Once repetition or a MasterID of -1 get a plain yes/no question. Other
        /// entries get three choices: Yes passes false as the last argument of DeleteAppointment,
        /// No passes true as the plain delete does, and Cancel, the default, deletes nothing. Each
        /// deletion is followed by Refresh so that apps and the grid drop the row.
        /// </summary>
        public void DeleteSelectedEntry()
        {
            if (SelectedAppointmentID != -1)
            {
                if (SelectedAppointment.Repetition.Mode == AutoManager_core.Repetition.RepetitionModes.Once
                    || SelectedAppointment.MasterID == -1)
                {
                    DialogResult result = MessageBox.Show(
                        Config.Language.Translate("Do you really want to delete this entry?"),
                        Config.Language.Translate("Delete?"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {
                        Config.ActiveCar.DeleteAppointment(SelectedAppointmentID, true, true);
                        this.Refresh();
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        Config.Language.Translate("Delete this single entry only? (Press No to delete full entry including all repetitions)"),
                        Config.Language.Translate("Delete repetition entry?"),
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    if (result == DialogResult.Yes)
                    {
                        Config.ActiveCar.DeleteAppointment(SelectedAppointmentID, true, false);
                        this.Refresh();
                    }
                    if (result == DialogResult.No)
                    {
                        Config.ActiveCar.DeleteAppointment(SelectedAppointmentID, true, true);
                        this.Refresh();
                    }
                }
            }
            else
            {
                MessageBox.Show(Config.Language.Translate("Please select an entry first!"),
                    Config.Language.Translate("Not possible"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion

        /// <summary>
        /// Selects the whole row of the current cell, so the highlight follows every move of the
        /// current cell.
        /// </summary>
        private void DG_CurrentCellChanged(object sender, EventArgs e)
        {
            DG.Select(DG.CurrentCell.RowNumber);
        }

        /// <summary>
        /// Copies the selected appointment's title, date and notes into a new all-day item in the
        /// Pocket Outlook store; Update commits it before the success message appears.
        /// </summary>
        private void CMI_exportPO_Click(object sender, EventArgs e)
        {
            if (SelectedAppointmentID != -1)
            {
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();

                Appointment app = SelectedAppointment;

                // Create outlook appointment
                InTheHand.WindowsMobile.PocketOutlook.OutlookSession session;
                session = new InTheHand.WindowsMobile.PocketOutlook.OutlookSession();
                InTheHand.WindowsMobile.PocketOutlook.Appointment appointment;
                appointment = session.Appointments.Items.AddNew();
                appointment.Subject = app.Title;
                appointment.Start = app.DateTime;
                appointment.Body = app.Notes;
                appointment.AllDayEvent = true;
                appointment.Update();

                Cursor.Current = Cursors.Default;
                Cursor.Hide();
                MessageBox.Show(Config.Language.Translate("This appointment has been successfully exported to Pocket Outlook."),
                    Config.Language.Translate("Successful!"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show(Config.Language.Translate("Please select an entry first!"),
                    Config.Language.Translate("Not possible"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void RefreshCategories()
        {
            // Clearing the items and setting SelectedIndex both raise SelectedIndexChanged. The
            // handler calls Refresh, which calls this method again. The flag stops that loop.
            refreshingCat = true;
            COB_cat.Items.Clear();
            COB_cat.Items.Add("[" + AutoManager_core.Config.Language.Translate("No category filter") + "]");
            if (Config.ActiveCar != null)
            {
                // Categories from Data.GetCategoryFilteredList come first, then the active car's
                // own categories of the appointment type, so the same name can appear twice.
                List<Category> _categories = Data.GetCategoryFilteredList(Category.CategoryTypes.Appointments);
                for (int i = 0; i < _categories.Count; i++)
                    COB_cat.Items.Add(_categories[i]);
                for (int i = 0; i < Config.ActiveCar.Category_Count; i++)
                    if (Config.ActiveCar.GetCategory(i).Type ==
                        Category.CategoryTypes.Appointments)
                        COB_cat.Items.Add(Config.ActiveCar.GetCategory(i));
            }
            // The filter's category is chosen again by its name, as another car lists other
            // categories at other places; where it is gone, the filter ends.
            COB_cat.SelectedIndex = 0;
            // The loop starts at 1 because index 0 is the placeholder string, not a Category, and
            // it stops at the first name match. Example: with myCategory "Tyres" found at index 2
            // and again at 4, index 2 is chosen. If nothing matches, index 0 stays.
            for (int i = 1; i < COB_cat.Items.Count && COB_cat.SelectedIndex == 0; i++)
                if (((Category)COB_cat.Items[i]).Name == myCategory)
                    COB_cat.SelectedIndex = i;
            if (COB_cat.SelectedIndex == 0)
                myCategory = null;
            refreshingCat = false;
        }

        /// <summary>
        /// Stores the chosen category by name, or null for the placeholder at index 0, then reloads
        /// the grid with the new filter.
        /// </summary>
        private void COB_cat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!refreshingCat)
            {
                if (COB_cat.SelectedIndex == 0)
                    myCategory = null;
                else
                    myCategory = ((Category)COB_cat.SelectedItem).Name;
                this.Refresh();
            }
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: grey five-pixel buffer panels frame a center panel. In that panel the
        /// mode label docks at the top, the category combo box and a buffer dock at the bottom, and
        /// the grid fills the rest with the context menu attached. Refresh replaces the label's
        /// initial text.
        /// </summary>
        private void InitializeComponent()
        {
            this.PNL_buffer_left = new System.Windows.Forms.Panel();
            this.PNL_buffer_right = new System.Windows.Forms.Panel();
            this.PNL_buffer_top = new System.Windows.Forms.Panel();
            this.PNL_center = new System.Windows.Forms.Panel();
            this.DG = new System.Windows.Forms.DataGrid();
            this.CM = new System.Windows.Forms.ContextMenu();
            this.CMI_add = new System.Windows.Forms.MenuItem();
            this.CMI_edit = new System.Windows.Forms.MenuItem();
            this.CMI_delete = new System.Windows.Forms.MenuItem();
            this.CMI_exportPO = new System.Windows.Forms.MenuItem();
            this.PNL_buffer_bottom = new System.Windows.Forms.Panel();
            this.LBL_mode = new System.Windows.Forms.Label();
            this.COB_cat = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PNL_center.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_buffer_left
            // 
            this.PNL_buffer_left.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.PNL_buffer_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNL_buffer_left.Location = new System.Drawing.Point(0, 5);
            this.PNL_buffer_left.Name = "PNL_buffer_left";
            this.PNL_buffer_left.Size = new System.Drawing.Size(5, 152);
            // 
            // PNL_buffer_right
            // 
            this.PNL_buffer_right.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.PNL_buffer_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.PNL_buffer_right.Location = new System.Drawing.Point(188, 5);
            this.PNL_buffer_right.Name = "PNL_buffer_right";
            this.PNL_buffer_right.Size = new System.Drawing.Size(5, 152);
            // 
            // PNL_buffer_top
            // 
            this.PNL_buffer_top.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.PNL_buffer_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_buffer_top.Location = new System.Drawing.Point(0, 0);
            this.PNL_buffer_top.Name = "PNL_buffer_top";
            this.PNL_buffer_top.Size = new System.Drawing.Size(193, 5);
            // 
            // PNL_center
            // 
            this.PNL_center.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.PNL_center.Controls.Add(this.DG);
            this.PNL_center.Controls.Add(this.PNL_buffer_bottom);
            this.PNL_center.Controls.Add(this.LBL_mode);
            this.PNL_center.Controls.Add(this.COB_cat);
            this.PNL_center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_center.Location = new System.Drawing.Point(5, 5);
            this.PNL_center.Name = "PNL_center";
            this.PNL_center.Size = new System.Drawing.Size(183, 152);
            // 
            // DG
            // 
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
            this.DG.Size = new System.Drawing.Size(183, 106);
            this.DG.TabIndex = 2;
            this.DG.CurrentCellChanged += new System.EventHandler(this.DG_CurrentCellChanged);
            // 
            // CM
            // 
            this.CM.MenuItems.Add(this.CMI_add);
            this.CM.MenuItems.Add(this.CMI_edit);
            this.CM.MenuItems.Add(this.CMI_delete);
            this.CM.MenuItems.Add(this.CMI_exportPO);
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
            // CMI_exportPO
            // 
            this.CMI_exportPO.Text = "Export to Pocket Outlook";
            this.CMI_exportPO.Click += new System.EventHandler(this.CMI_exportPO_Click);
            // 
            // PNL_buffer_bottom
            // 
            this.PNL_buffer_bottom.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.PNL_buffer_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_buffer_bottom.Location = new System.Drawing.Point(0, 120);
            this.PNL_buffer_bottom.Name = "PNL_buffer_bottom";
            this.PNL_buffer_bottom.Size = new System.Drawing.Size(183, 5);
            // 
            // LBL_mode
            // 
            this.LBL_mode.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.LBL_mode.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_mode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.LBL_mode.Location = new System.Drawing.Point(0, 0);
            this.LBL_mode.Name = "LBL_mode";
            this.LBL_mode.Size = new System.Drawing.Size(183, 14);
            this.LBL_mode.Text = "ab Zeitpunkt";
            this.LBL_mode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // COB_cat
            // 
            this.COB_cat.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.COB_cat.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.COB_cat.Location = new System.Drawing.Point(0, 125);
            this.COB_cat.Name = "COB_cat";
            this.COB_cat.Size = new System.Drawing.Size(183, 27);
            this.COB_cat.TabIndex = 4;
            this.COB_cat.SelectedIndexChanged += new System.EventHandler(this.COB_cat_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 157);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(193, 5);
            // 
            // Appointments_ListViewer_TABPAGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.PNL_center);
            this.Controls.Add(this.PNL_buffer_left);
            this.Controls.Add(this.PNL_buffer_right);
            this.Controls.Add(this.PNL_buffer_top);
            this.Controls.Add(this.panel1);
            this.Name = "Appointments_ListViewer_TABPAGE";
            this.Size = new System.Drawing.Size(193, 162);
            this.PNL_center.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
