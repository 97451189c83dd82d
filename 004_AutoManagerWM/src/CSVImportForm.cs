/*
 * Imports refill records from a delimited text file into the active car. On load the form shows
 * translated texts and a list of five column descriptions, or closes if no car is active. Start
 * reads the file one line at a time; each line that splits into as many fields as the list has
 * entries becomes a FillUp. It tallies imported and failed lines in the ok and error fields,
 * reports both in a message box, and closes. The up, remove and down handlers reorder or drop list
 * entries, but parsing reads fields by fixed position, so only the list's entry count affects an
 * import.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using AutoManager_core;

namespace AutoManager_WM
{
    /// <summary>
    /// CSVImportForm
    /// </summary>
    public class CSVImportForm : Form
    {
        #region Controls
        private MainMenu mainMenu1;
        private TextBox TB_filename;
        private MenuItem MI_action2;
        private ListBox LB;
        private TextBox TB_sepa;
        private Label LBL_sepa;
        private AutoManager_WM.Controls.TopBar_CTRL TBC;
        private MenuItem MI_action1;
        #endregion

        #region Variables
        /// <summary>
        /// Tallies for the current import; Start resets both before reading.
        /// </summary>
        int ok = 0;
        int error = 0;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new instance of CSVImportForm
        /// </summary>
        public CSVImportForm()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Sets the filename
        /// </summary>
        /// <param name="fn"></param>
        public void SetFilename(string fn)
        {
            // TB_filename is read-only, so this is how a path reaches the form; Start opens the
            // trimmed text as given.
            TB_filename.Text = fn;
        }

        #region Methods
        /// <summary>
        /// The entry order matches the field positions Start parses, and the entry count sets how
        /// many fields each line must have.
        /// </summary>
        private void Refill()
        {
            LB.Items.Clear();
            // fill up options
            LB.Items.Add(Config.Language.Translate("Date") + " [YYYY-MM-DD]");
            LB.Items.Add(Config.Language.Translate("Odometer value") + " [XXXXXX]");
            LB.Items.Add(Config.Language.Translate("Amount") + " [X.XX]");
            LB.Items.Add(Config.Language.Translate("Overall costs") + " [X.XX]");
            LB.Items.Add(Config.Language.Translate("Full refill?") + " [0/1]");
        }
        #endregion

        private void MI_action2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BTN_up_Click(object sender, EventArgs e)
        {
            // Index 0 cannot move up, and -1 means nothing is selected.
            if (LB.SelectedIndex > 0)
            {
                object item = LB.Items[LB.SelectedIndex];
                int tpos = LB.SelectedIndex - 1;
                LB.Items.Insert(LB.SelectedIndex - 1, item);
                LB.Items.RemoveAt(LB.SelectedIndex);
                if (tpos >= 0) LB.SelectedIndex = tpos;
            }
        }

        private void BTN_remove_Click(object sender, EventArgs e)
        {
            if (LB.SelectedIndex >= 0)
            {
                int tpos = LB.SelectedIndex;
                LB.Items.RemoveAt(LB.SelectedIndex);
                // Keeps the same index so the following entry becomes selected. With five entries
                // and index 4 removed, four remain, 4 is not below 4, so index 3 is selected; an
                // emptied list selects -1.
                if (tpos >= 0 && tpos < LB.Items.Count) LB.SelectedIndex = tpos;
                else
                {
                    if (LB.Items.Count > 0) LB.SelectedIndex = LB.Items.Count - 1;
                    else LB.SelectedIndex = -1;
                }
            }
        }

        private void BTN_down_Click(object sender, EventArgs e)
        {
            // The last entry cannot move down. With index 1 selected, the item is removed and
            // reinserted at 2, which is then selected.
            if (LB.SelectedIndex >= 0 && LB.SelectedIndex < LB.Items.Count - 1)
            {
                object item = LB.Items[LB.SelectedIndex];
                int tpos = LB.SelectedIndex + 1;
                LB.Items.RemoveAt(LB.SelectedIndex);
                LB.Items.Insert(tpos, item);
                if (tpos < LB.Items.Count) 
                {
                    LB.SelectedIndex = tpos;
                }
            }
        }

        private void CSVImportForm_Load(object sender, EventArgs e)
        {
            // The import adds to Config.ActiveCar, so without one the form closes at once.
            if (Config.ActiveCar != null)
            {
                this.TBC.Header = Config.Language.Translate("Import from CSV file");
                this.TBC.CarString = Config.ActiveCar.ToString();
                MI_action1.Text = Config.Language.Translate("Start");
                MI_action2.Text = Config.Language.Translate("Cancel");
                this.LBL_sepa.Text = Config.Language.Translate("Separator sign") + ":"; 
                this.Refill();
            }
            else this.Close();
        }

        private void MI_action1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();
            ok = 0;
            error = 0;
            try
            {
                // If opening fails, the outer catch counts one error and the message still shows.
                StreamReader stIn = new StreamReader(TB_filename.Text.Trim());
                // TB_sepa holds at most one character and defaults to ';'. If it is empty, Split
                // gets no characters and splits on whitespace instead.
                string sepa = TB_sepa.Text.Trim();
                string[] parts = null;
                // read lines
                string line;
                while ((line = stIn.ReadLine()) != null)
                {
                    // Only quotes at the very start and end of the line are stripped; quotes
                    // around single fields stay and make that field fail to parse.
                    line = line.Trim().Trim(new char[] { '\"' });
                    try
                    {
                        parts = line.Split(sepa.ToCharArray());
                        // With five list entries, a line with six fields counts as an error. A
                        // blank line splits into one empty field and also counts as an error.
                        if (parts.Length == LB.Items.Count) 
                        {
                            // The numbers are read in the X.XX form the list shows, whatever the
                            // device's culture, with no group separator: "12.5" is 12.5
                            // everywhere, and "12,5" fails. The date is read in the culture.
                            DateTime refilledAt = DateTime.Parse(parts[0].Trim());
                            double distance = double.Parse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                            double amount = double.Parse(parts[2].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                            double sum = double.Parse(parts[3].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                            bool full;
                            // Only exactly "1" marks a full refill; "0", "true" or anything else
                            // means not full.
                            if (parts[4].Trim().Equals("1")) full = true;
                            else full = false;
                            // The arguments put amount before distance, unlike the file's columns.
                            // The total is stored as overall costs in the standard currency.
                            FillUp fo = new FillUp(refilledAt, amount, distance, Config.StandardVolumeUnit, new Money(sum, Config.StandardCurrency), FillUp.MoneyModes.OverallCosts, "", full);
                            // Each record is added at once, so lines already imported stay even if
                            // later lines fail.
                            Config.ActiveCar.AddFillup(fo);
                            ok++;
                        }
                        else error++;
                    }
                    catch (Exception)
                    {
                        // A parse failure counts this line and reading goes on with the next.
                        error++;
                        continue;
                    }
                }
                stIn.Close();
            }
            catch (Exception)
            {
                // A file that cannot be read counts as a failed line, so the message tells of it.
                error++;
            }
            // The placeholders are replaced after translation, so translated texts must keep <X1>
            // and <X2>.
            MessageBox.Show(Config.Language.Translate("Importing of <X1> lines done. <X2> lines failed to import.").Replace("<X1>", ok + "").Replace("<X2>", error + ""),
                Config.Language.Translate("Import done."),
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            Cursor.Current = Cursors.Default;
            Cursor.Hide();
            // The form closes after every run, whatever the counts.
            Close();
        }
        #region IDisposable Member
        /// <summary>
        /// Cleanup components
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the controls are freed by the base
            // class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the UI components
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.MI_action1 = new System.Windows.Forms.MenuItem();
            this.MI_action2 = new System.Windows.Forms.MenuItem();
            this.TB_filename = new System.Windows.Forms.TextBox();
            this.LB = new System.Windows.Forms.ListBox();
            this.TB_sepa = new System.Windows.Forms.TextBox();
            this.LBL_sepa = new System.Windows.Forms.Label();
            this.TBC = new AutoManager_WM.Controls.TopBar_CTRL();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.MI_action1);
            this.mainMenu1.MenuItems.Add(this.MI_action2);
            // 
            // MI_action1
            // 
            this.MI_action1.Text = "Start";
            this.MI_action1.Click += new System.EventHandler(this.MI_action1_Click);
            // 
            // MI_action2
            // 
            this.MI_action2.Text = "Abbrechen";
            this.MI_action2.Click += new System.EventHandler(this.MI_action2_Click);
            // 
            // TB_filename
            // 
            this.TB_filename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_filename.Location = new System.Drawing.Point(3, 43);
            this.TB_filename.Name = "TB_filename";
            this.TB_filename.ReadOnly = true;
            this.TB_filename.Size = new System.Drawing.Size(234, 21);
            this.TB_filename.TabIndex = 0;
            // 
            // LB
            // 
            this.LB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LB.Location = new System.Drawing.Point(3, 89);
            this.LB.Name = "LB";
            this.LB.Size = new System.Drawing.Size(234, 72);
            this.LB.TabIndex = 30;
            // 
            // TB_sepa
            // 
            this.TB_sepa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_sepa.Location = new System.Drawing.Point(205, 66);
            this.TB_sepa.MaxLength = 1;
            this.TB_sepa.Name = "TB_sepa";
            this.TB_sepa.Size = new System.Drawing.Size(32, 21);
            this.TB_sepa.TabIndex = 31;
            this.TB_sepa.Text = ";";
            // 
            // LBL_sepa
            // 
            this.LBL_sepa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_sepa.Location = new System.Drawing.Point(3, 67);
            this.LBL_sepa.Name = "LBL_sepa";
            this.LBL_sepa.Size = new System.Drawing.Size(196, 20);
            this.LBL_sepa.Text = "SEPA";
            this.LBL_sepa.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TBC
            // 
            this.TBC.Dock = System.Windows.Forms.DockStyle.Top;
            this.TBC.Location = new System.Drawing.Point(0, 0);
            this.TBC.Name = "TBC";
            this.TBC.Size = new System.Drawing.Size(240, 40);
            this.TBC.TabIndex = 37;
            // 
            // CSVImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.TBC);
            this.Controls.Add(this.LBL_sepa);
            this.Controls.Add(this.TB_sepa);
            this.Controls.Add(this.LB);
            this.Controls.Add(this.TB_filename);
            this.Menu = this.mainMenu1;
            this.Name = "CSVImportForm";
            this.Text = "AutoManager";
            this.Load += new System.EventHandler(this.CSVImportForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
