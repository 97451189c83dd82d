/*
 * Shows the active car's logbook entries in a grid, filtered by a state mode and by a
 * private/business choice, with a context menu to add, close, cancel or view entries, or to start
 * return and continuation trips from the selected one. Refresh builds a DataTable from one of four
 * LogBook queries, walking the entries array from its end and keeping only entries of the chosen
 * type. SelectedLogBookEntry repeats that same walk to turn the grid's row index back into an
 * entry, so the two loops must stay in step. Menu handlers read the selection, open
 * Logbook_AddEdit_Form or call the log book, then rebuild the grid through Refresh; SetMode, the
 * combo box and Localize change the shared mode and type fields and also end in Refresh.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace AutoManager_WM.Tabs.Logbook
{
    /// <summary>
    /// Implements ITabpage so a host can switch its mode with SetMode and re-translate it with
    /// Localize.
    /// </summary>
    public class Logbook_Overview_TABPAGE : UserControl, ITabpage
    {
        #region Designer

        private System.ComponentModel.IContainer components = null;

        private Panel PNL_buffer_left;
        private Panel PNL_buffer_right;
        private Panel PNL_buffer_top;
        private Panel PNL_center;
        private Label LBL_mode;
        private DataGrid DG;
        private ContextMenu CM;
        private MenuItem CMI_new;
        private MenuItem CMI_close;
        private MenuItem CMI_cancel;
        private ComboBox CB_state;
        private MenuItem MI_view;
        private Panel panel1;
        private Panel panel2;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private MenuItem CMI_returntrip;
        private MenuItem CMI_contiuationtrip;

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets UserControl
        /// release its child controls.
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
        /// Designer layout: four grey edge panels frame PNL_center, which holds the mode label on
        /// top, the grid in the middle, and a spacer plus the private/business combo box at the
        /// bottom. PNL_center is added to Controls first, so the edge panels take their strips
        /// before its Fill docking uses the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.PNL_buffer_left = new Panel();
            this.PNL_buffer_right = new Panel();
            this.PNL_buffer_top = new Panel();
            this.PNL_center = new Panel();
            this.DG = new DataGrid();
            this.CM = new ContextMenu();
            this.CMI_new = new MenuItem();
            this.menuItem1 = new MenuItem();
            this.CMI_close = new MenuItem();
            this.CMI_cancel = new MenuItem();
            this.MI_view = new MenuItem();
            this.panel2 = new Panel();
            this.LBL_mode = new Label();
            this.CB_state = new ComboBox();
            this.panel1 = new Panel();
            this.menuItem2 = new MenuItem();
            this.CMI_returntrip = new MenuItem();
            this.CMI_contiuationtrip = new MenuItem();
            this.PNL_center.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_buffer_left
            // 
            this.PNL_buffer_left.BackColor = Color.FromArgb(222, 222, 222);
            this.PNL_buffer_left.Dock = DockStyle.Left;
            this.PNL_buffer_left.Location = new Point(0, 5);
            this.PNL_buffer_left.Name = "PNL_buffer_left";
            this.PNL_buffer_left.Size = new Size(5, 190);
            // 
            // PNL_buffer_right
            // 
            this.PNL_buffer_right.BackColor = Color.FromArgb(222, 222, 222);
            this.PNL_buffer_right.Dock = DockStyle.Right;
            this.PNL_buffer_right.Location = new Point(189, 5);
            this.PNL_buffer_right.Name = "PNL_buffer_right";
            this.PNL_buffer_right.Size = new Size(5, 190);
            // 
            // PNL_buffer_top
            // 
            this.PNL_buffer_top.BackColor = Color.FromArgb(222, 222, 222);
            this.PNL_buffer_top.Dock = DockStyle.Top;
            this.PNL_buffer_top.Location = new Point(0, 0);
            this.PNL_buffer_top.Name = "PNL_buffer_top";
            this.PNL_buffer_top.Size = new Size(194, 5);
            // 
            // PNL_center
            // 
            this.PNL_center.BackColor = Color.FromArgb(222, 222, 222);
            this.PNL_center.Controls.Add(this.DG);
            this.PNL_center.Controls.Add(this.panel2);
            this.PNL_center.Controls.Add(this.LBL_mode);
            this.PNL_center.Controls.Add(this.CB_state);
            this.PNL_center.Dock = DockStyle.Fill;
            this.PNL_center.Location = new Point(5, 5);
            this.PNL_center.Name = "PNL_center";
            this.PNL_center.Size = new Size(184, 190);
            // 
            // DG
            // 
            this.DG.BackgroundColor = Color.FromArgb(222, 222, 222);
            this.DG.ContextMenu = this.CM;
            this.DG.Dock = DockStyle.Fill;
            this.DG.Font = new Font("Tahoma", 10F, FontStyle.Regular);
            this.DG.ForeColor = Color.Black;
            this.DG.GridLineColor = Color.FromArgb(175, 175, 175);
            this.DG.HeaderBackColor = Color.FromArgb(175, 175, 175);
            this.DG.HeaderForeColor = Color.Black;
            this.DG.Location = new Point(0, 14);
            this.DG.Name = "DG";
            this.DG.SelectionBackColor = Color.FromArgb(200, 100, 50);
            this.DG.SelectionForeColor = Color.Black;
            this.DG.Size = new Size(184, 144);
            this.DG.TabIndex = 2;
            this.DG.CurrentCellChanged += new EventHandler(this.DG_CurrentCellChanged);
            // 
            // CM
            // 
            this.CM.MenuItems.Add(this.CMI_new);
            this.CM.MenuItems.Add(this.menuItem1);
            this.CM.MenuItems.Add(this.CMI_close);
            this.CM.MenuItems.Add(this.CMI_cancel);
            this.CM.MenuItems.Add(this.MI_view);
            this.CM.MenuItems.Add(this.menuItem2);
            this.CM.MenuItems.Add(this.CMI_returntrip);
            this.CM.MenuItems.Add(this.CMI_contiuationtrip);
            this.CM.Popup += new EventHandler(this.CM_Popup);
            // 
            // CMI_new
            // 
            this.CMI_new.Text = "New travel";
            this.CMI_new.Click += new EventHandler(this.CMI_new_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "-";
            // 
            // CMI_close
            // 
            this.CMI_close.Text = "Close travel";
            this.CMI_close.Click += new EventHandler(this.CMI_close_Click);
            // 
            // CMI_cancel
            // 
            this.CMI_cancel.Text = "Cancel travel";
            this.CMI_cancel.Click += new EventHandler(this.CMI_cancel_Click);
            // 
            // MI_view
            // 
            this.MI_view.Text = "View travel";
            this.MI_view.Click += new EventHandler(this.MI_view_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(222, 222, 222);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 158);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(184, 5);
            // 
            // LBL_mode
            // 
            this.LBL_mode.BackColor = Color.FromArgb(222, 222, 222);
            this.LBL_mode.Dock = DockStyle.Top;
            this.LBL_mode.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.LBL_mode.Location = new Point(0, 0);
            this.LBL_mode.Name = "LBL_mode";
            this.LBL_mode.Size = new Size(184, 14);
            this.LBL_mode.Text = "ab Zeitpunkt";
            this.LBL_mode.TextAlign = ContentAlignment.TopRight;
            // 
            // CB_state
            // 
            this.CB_state.Dock = DockStyle.Bottom;
            this.CB_state.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.CB_state.Location = new Point(0, 163);
            this.CB_state.Name = "CB_state";
            this.CB_state.Size = new Size(184, 27);
            this.CB_state.TabIndex = 8;
            this.CB_state.SelectedIndexChanged += new EventHandler(this.CB_state_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(222, 222, 222);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 195);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(194, 5);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // CMI_returntrip
            // 
            this.CMI_returntrip.Text = "Return trip";
            this.CMI_returntrip.Click += new EventHandler(this.CMI_returntrip_Click);
            // 
            // CMI_contiuationtrip
            // 
            this.CMI_contiuationtrip.Text = "Continuation trip";
            this.CMI_contiuationtrip.Click += new EventHandler(this.CMI_contiuationtrip_Click);
            // 
            // Logbook_Overview_TABPAGE
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.PNL_center);
            this.Controls.Add(this.PNL_buffer_left);
            this.Controls.Add(this.PNL_buffer_right);
            this.Controls.Add(this.PNL_buffer_top);
            this.Controls.Add(this.panel1);
            this.Name = "Logbook_Overview_TABPAGE";
            this.Size = new Size(194, 200);
            this.PNL_center.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Schnittstellen-Funktionen

        /// <summary>
        /// Anzeige-Modus
        /// </summary>
        public enum ViewerMode
        {
            /// <summary>
            /// Zero is the default, so a new page starts by listing all travels; Refresh resets any
            /// value outside these four back to All.
            /// </summary>
            All = 0,
            Active = 1,
            Closed = 2,
            Cancelled = 3
        }

        /// <summary>
        /// Chosen through SetMode; decides which LogBook query Refresh runs.
        /// </summary>
        private ViewerMode myMode;

        /// <summary>
        /// Snapshot from the last Refresh with the car present; grid row numbers are counted
        /// against this array, not against the live log book.
        /// </summary>
        private AutoManager_core.LogBookEntry[] entries;

        /// <summary>
        /// Art des Fahrteneintrags: Dienstlich oder Privat?
        /// </summary>
        private AutoManager_core.LogBookEntry.Type myType = AutoManager_core.LogBookEntry.Type.Private;

        /// <summary>
        /// Localize sets the combo box to index 0, which can fire CB_state_SelectedIndexChanged and
        /// refresh once before Localize's own Refresh.
        /// </summary>
        public Logbook_Overview_TABPAGE()
        {
            InitializeComponent();
            Localize();
        }

        /// <summary>
        /// Stores the mode and reloads at once, so the label and grid match the new mode before
        /// returning.
        /// </summary>
        public void SetMode(ViewerMode mode)
        {
            myMode = mode;
            Refresh();
        }

        /// <summary>
        /// Replaces the designer's fixed texts with translations; the new-item entry becomes "Add
        /// travel" rather than the designer's "New travel".
        /// </summary>
        public void Localize()
        {
            CMI_cancel.Text = AutoManager_core.Config.Language.Translate("Cancel travel");
            CMI_close.Text = AutoManager_core.Config.Language.Translate("Close travel");
            CMI_new.Text = AutoManager_core.Config.Language.Translate("Add travel");
            MI_view.Text = AutoManager_core.Config.Language.Translate("View travel");
            CMI_returntrip.Text = AutoManager_core.Config.Language.Translate("Return trip");
            CMI_contiuationtrip.Text = AutoManager_core.Config.Language.Translate("Continuation trip");

            // Refilling the items and setting index 0 resets the type filter to Private whenever
            // the page is re-localized.
            CB_state.Items.Clear();
            CB_state.Items.Add(AutoManager_core.Config.Language.Translate("Private"));
            CB_state.Items.Add(AutoManager_core.Config.Language.Translate("Business"));

            CB_state.SelectedIndex = 0;
            Refresh();
        }

        /// <summary>
        /// Aktualisiert den gesamten TABPAGE
        /// </summary>
        public override void Refresh()
        {
            // The label text is set even when no car is active, in which case the grid below is
            // left as it was.
            switch (myMode)
            {
                case ViewerMode.All:
                    LBL_mode.Text = AutoManager_core.Config.Language.Translate("All travels");
                    break;
                case ViewerMode.Active:
                    LBL_mode.Text = AutoManager_core.Config.Language.Translate("Active travels");
                    break;
                case ViewerMode.Closed:
                    LBL_mode.Text = AutoManager_core.Config.Language.Translate("Closed travels");
                    break;
                case ViewerMode.Cancelled:
                    LBL_mode.Text = AutoManager_core.Config.Language.Translate("Cancelled travels");
                    break;
                default:
                    myMode = ViewerMode.All;
                    LBL_mode.Text = AutoManager_core.Config.Language.Translate("All travels");
                    break;
            }

            // Without an active car neither entries nor the grid are touched, so the previous
            // table stays shown.
            if (AutoManager_core.Config.ActiveCar != null)
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();

                // Starts from an empty array; since the switch above normalised myMode, exactly
                // one of the four queries below replaces it.
                entries = new AutoManager_core.LogBookEntry[0];

                if (myMode == ViewerMode.All) entries = AutoManager_core.Config.ActiveCar.LogBook.GetAllEntries();
                if(myMode == ViewerMode.Active) entries = AutoManager_core.Config.ActiveCar.LogBook.GetActiveEntries();
                if (myMode == ViewerMode.Cancelled) entries = AutoManager_core.Config.ActiveCar.LogBook.GetCancelledEntries();
                if (myMode == ViewerMode.Closed) entries = AutoManager_core.Config.ActiveCar.LogBook.GetClosedEntries();

                DG.SuspendLayout();
                DataTable TABLE = new DataTable();

                // Column names are translated strings, and each cell below is addressed by calling
                // Translate with the same key, so names and lookups must come out identical.
                TABLE.Columns.Add(AutoManager_core.Config.Language.Translate("Status"));
                TABLE.Columns.Add(AutoManager_core.Config.Language.Translate("Date"));
                TABLE.Columns.Add(AutoManager_core.Config.Language.Translate("Purpose"));
                TABLE.Columns.Add(AutoManager_core.Config.Language.Translate("Start"));
                TABLE.Columns.Add(AutoManager_core.Config.Language.Translate("Destination"));
                TABLE.Columns.Add(AutoManager_core.Config.Language.Translate("Length"));
                TABLE.Columns.Add(AutoManager_core.Config.Language.Translate("Duration"));

                // Walks backwards so the last entry in the array becomes row 0; for entries [P, B,
                // P, P] with Private chosen, rows 0, 1 and 2 hold array indexes 3, 2 and 0.
                for (int i = entries.Length - 1; i >= 0; i--)
                {
                    if (myType == entries[i].mytype)
                    {
                        DataRow row = TABLE.NewRow();
                        row.BeginEdit();

                        // An entry whose state is none of the three listed leaves the Status cell
                        // empty.
                        switch (entries[i].mystate)
                        {
                            case AutoManager_core.LogBookEntry.State.Active:
                                row[AutoManager_core.Config.Language.Translate("Status")] = AutoManager_core.Config.Language.Translate("Active");
                                break;
                            case AutoManager_core.LogBookEntry.State.Closed:
                                row[AutoManager_core.Config.Language.Translate("Status")] = AutoManager_core.Config.Language.Translate("Closed");
                                break;
                            case AutoManager_core.LogBookEntry.State.Cancelled:
                                row[AutoManager_core.Config.Language.Translate("Status")] = AutoManager_core.Config.Language.Translate("Cancelled");
                                break;
                        }

                        row[AutoManager_core.Config.Language.Translate("Date")] = entries[i].start_datetime.ToShortDateString();
                        row[AutoManager_core.Config.Language.Translate("Purpose")] = entries[i].zweck;
                        row[AutoManager_core.Config.Language.Translate("Start")] = entries[i].start_name;
                        row[AutoManager_core.Config.Language.Translate("Destination")] = entries[i].end_name;

                        // Only closed entries have an end time and end odometer worth showing; for
                        // start 12420 and end 12500 the Length cell shows 80 formatted in the
                        // car's unit, and Duration shows a TimeSpan such as 01:30:00.
                        if (entries[i].mystate == AutoManager_core.LogBookEntry.State.Closed)
                        {
                            row[AutoManager_core.Config.Language.Translate("Duration")] = (entries[i].end_datetime - entries[i].start_datetime).ToString();
                            row[AutoManager_core.Config.Language.Translate("Length")] = AutoManager_core.Car.OdometerToString(entries[i].end_odometer - entries[i].start_odometer, AutoManager_core.Config.ActiveCar.Unit);
                        }
                        else
                        {
                            row[AutoManager_core.Config.Language.Translate("Duration")] = "-";
                            row[AutoManager_core.Config.Language.Translate("Length")] = "-";
                        }

                        row.EndEdit();
                        TABLE.Rows.Add(row);
                    }

                }
                // Mono's grid keeps the old table's selection, which then reaches rows that are
                // gone. The cells are read-only, as on the handheld: a key in a cell's edit box
                // (even a Tab's char) starts an edit of Mono's new row, and Return then moves
                // past the rows there are.
                if (DG.CurrentRowIndex >= 0) DG.UnSelect(DG.CurrentRowIndex);
                // Marks every column read-only before binding so the grid opens no edit boxes.
                foreach (DataColumn column in TABLE.Columns) column.ReadOnly = true;
                DG.DataSource = TABLE;
                
                DG.ResumeLayout();

                // Restores the normal cursor that was set to the wait cursor at the start of the
                // load.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                Cursor.Hide();
            }

            base.Refresh();
        }

        #endregion

        /// <summary>
        /// Gets the selected LogBook ID or (-1) if invalid.
        /// </summary>
        private int SelectedLogBookEntryID
        {
            // Any exception while resolving the selection, including the null returned when no row
            // matches, is turned into -1, which the handlers test for with >= 0.
            get
            {
                try
                {
                    return this.SelectedLogBookEntry.ID;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Gets the currently chosen LogBookEntry or null.
        /// </summary>
        private AutoManager_core.LogBookEntry SelectedLogBookEntry
        {
            get
            {
                // CurrentRowIndex is negative when the grid has no current row, so null is
                // returned.
                if (DG.CurrentRowIndex >= 0)
                {
                    int currentNumber = 0;

                    // Must mirror the filter and reverse order of the row-building loop in
                    // Refresh; counting only entries of myType makes currentNumber equal the grid
                    // row, so row 1 in the example [P, B, P, P] yields array index 2.
                    for (int i = entries.Length - 1; i >= 0; i--)
                    {
                        AutoManager_core.LogBookEntry currentEntry = entries[i];

                        if (currentEntry.mytype == myType)
                        {

                            if (currentNumber == DG.CurrentRowIndex)
                                return currentEntry;

                            currentNumber++;
                        }


                    }
                }
                return null;
            }
        }

        #region Eventhandler

        private void CMI_close_Click(object sender, EventArgs e)
        {
            // Each check reads SelectedLogBookEntry again, rescanning the entries array against
            // the current row.
            if (SelectedLogBookEntryID >= 0)
            {
                if (SelectedLogBookEntry.mystate == AutoManager_core.LogBookEntry.State.Active)
                {

                    // Passes the entry ID to the edit form, then reloads so the grid reflects
                    // whatever the dialog changed.
                    using (Form dialog = new Logbook_AddEdit_Form(SelectedLogBookEntryID)) dialog.ShowDialog();

                    Refresh();
                }
                else
                    MessageBox.Show(AutoManager_core.Config.Language.Translate("You can only close active travels!"), AutoManager_core.Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
                MessageBox.Show(AutoManager_core.Config.Language.Translate("Please select an entry first!"), AutoManager_core.Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

        }

        private void CMI_cancel_Click(object sender, EventArgs e)
        {
            if (SelectedLogBookEntryID >= 0)
            {
                if (SelectedLogBookEntry.mystate == AutoManager_core.LogBookEntry.State.Active)
                {

                    // Cancels through the active car's log book by ID, then rebuilds the grid so
                    // the row shows its new state or leaves a filtered view.
                    AutoManager_core.Config.ActiveCar.LogBook.CancelEntry(SelectedLogBookEntryID);

                    Refresh();
                }
                else
                    MessageBox.Show(AutoManager_core.Config.Language.Translate("You can only cancel active travels!"), AutoManager_core.Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
                MessageBox.Show(AutoManager_core.Config.Language.Translate("Please select an entry first!"), AutoManager_core.Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

        }

        private void CMI_new_Click(object sender, EventArgs e)
        {
            // The parameterless form is used for a new entry; the grid reloads after the dialog
            // closes.
            using (Form dialog = new Logbook_AddEdit_Form()) dialog.ShowDialog();

            Refresh();
        }

        private void CB_state_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 maps to Private and 1 to Business; any other index, including -1 after the
            // items are cleared, falls back to Private.
            switch (CB_state.SelectedIndex)
            {
                case 0:
                    myType = AutoManager_core.LogBookEntry.Type.Private;
                    break;

                case 1:
                    myType = AutoManager_core.LogBookEntry.Type.Business;
                    break;

                default:
                    myType = AutoManager_core.LogBookEntry.Type.Private;
                    break;
            }

            Refresh();
        }

        private void MI_view_Click(object sender, EventArgs e)
        {
            if (SelectedLogBookEntryID >= 0)
            {
                if (SelectedLogBookEntry.mystate == AutoManager_core.LogBookEntry.State.Closed || SelectedLogBookEntry.mystate == AutoManager_core.LogBookEntry.State.Cancelled)
                {

                    // Opens the same edit form by ID but does not reload afterwards.
                    using (Form dialog = new Logbook_AddEdit_Form(SelectedLogBookEntryID)) dialog.ShowDialog();
                }
                else
                    MessageBox.Show(AutoManager_core.Config.Language.Translate("You can only view closed or cancelled travels!"), AutoManager_core.Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
                MessageBox.Show(AutoManager_core.Config.Language.Translate("Please select an entry first!"), AutoManager_core.Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        private void DG_CurrentCellChanged(object sender, EventArgs e)
        {
            // Selects the whole row of the current cell so the highlighted row matches the entry
            // the handlers will act on.
            DG.Select(DG.CurrentCell.RowNumber);
        }

        private void CM_Popup(object sender, EventArgs e)
        {
            // Reads the selection once so all menu items are enabled from the same entry.
            AutoManager_core.LogBookEntry selectedEntry = SelectedLogBookEntry;

            // With no selection the view, return and continuation items stay enabled; their
            // handlers then show a warning or, for the two trip items, do nothing.
            if (selectedEntry == null || selectedEntry.mystate != AutoManager_core.LogBookEntry.State.Active)
            {
                this.CMI_cancel.Enabled = false;
                this.CMI_close.Enabled = false;
                this.MI_view.Enabled = true;
                this.CMI_contiuationtrip.Enabled = true;
                this.CMI_returntrip.Enabled = true;
            }
            else
            {
                this.CMI_cancel.Enabled = true;
                this.CMI_close.Enabled = true;
                this.MI_view.Enabled = false;
                this.CMI_contiuationtrip.Enabled = false;
                this.CMI_returntrip.Enabled = false;
            }
        }

        private void CMI_returntrip_Click(object sender, EventArgs e)
        {
            if (SelectedLogBookEntryID >= 0)
            {
                // Builds a new unsaved entry that reverses the selected trip: purpose, category
                // and notes are carried over, start and end names, places and streets are swapped,
                // and it starts now at the old trip's end odometer.
                AutoManager_core.LogBookEntry retP = new AutoManager_core.LogBookEntry(SelectedLogBookEntry.zweck, SelectedLogBookEntry.category, SelectedLogBookEntry.notes);
                retP.start_datetime = System.DateTime.Now;
                retP.start_name = SelectedLogBookEntry.end_name;
                retP.end_name = SelectedLogBookEntry.start_name;
                retP.start_odometer = SelectedLogBookEntry.end_odometer;
                // -1 marks the end odometer as not yet known; the dialog receives the prepared
                // entry, and the grid reloads once it closes.
                retP.end_odometer = -1;
                retP.start_ort = SelectedLogBookEntry.end_ort;
                retP.end_ort = SelectedLogBookEntry.start_ort;
                retP.start_strasse = SelectedLogBookEntry.end_strasse;
                retP.end_strasse = SelectedLogBookEntry.start_strasse;
                retP.start_user = SelectedLogBookEntry.start_user;
                retP.mytype = SelectedLogBookEntry.mytype;

                using (Form dialog = new Logbook_AddEdit_Form(retP)) dialog.ShowDialog();
                Refresh();
            }
        }

        private void CMI_contiuationtrip_Click(object sender, EventArgs e)
        {
            if (SelectedLogBookEntryID >= 0)
            {
                // Builds a new entry that carries on from where the selected trip ended, copying
                // only the start side from the old end; its end fields keep whatever the
                // LogBookEntry constructor sets.
                AutoManager_core.LogBookEntry cP = new AutoManager_core.LogBookEntry(SelectedLogBookEntry.zweck, SelectedLogBookEntry.category, SelectedLogBookEntry.notes);
                cP.start_datetime = System.DateTime.Now;
                cP.start_name = SelectedLogBookEntry.end_name;
                cP.start_odometer = SelectedLogBookEntry.end_odometer;
                cP.start_ort = SelectedLogBookEntry.end_ort;
                cP.start_strasse = SelectedLogBookEntry.end_strasse;
                cP.start_user = SelectedLogBookEntry.start_user;
                cP.mytype = SelectedLogBookEntry.mytype;

                // The prepared entry is handed to the edit form and the grid reloads once the
                // dialog closes.
                using (Form dialog = new Logbook_AddEdit_Form(cP)) dialog.ShowDialog();
                Refresh();
            }
        }

        #endregion
    }
}
