/*
 * Lets the user add a checklist item to the active car, or edit one of its items, with title and
 * checked state on the first tab, notes on the second and category on the third. The parameterless
 * constructor opens an empty form, while the int constructor loads the existing item and keeps its
 * id, which Save later uses to choose between adding and replacing. Both constructors call
 * InitializeComponent before Localize, because Localize writes into the controls it creates. The
 * tab control is resized whenever the form or the soft input panel changes, so the fields stay
 * above the on-screen keyboard.
 */
using System;
using AutoManager_core;
using AutoManager_WM.Controls;
using System.Windows.Forms;

namespace AutoManager_WM.Tabs.Checklist
{
    /// <summary>
    /// Form that will let a user add or edit an entry in the checklist
    /// </summary>
    public class Checklist_AddEdit_Form : Form
    {
        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu1;
        private MenuItem MI_save;
        private MenuItem MI_cancel;
        private TopBar_CTRL TBC;
        private Panel PNL_main;
        private TabControl TCTRL;
        private TabPage TP_main;
        private CheckBox CB_checked;
        private TextBox TB_title;
        private Label LBL_title;
        private TabPage TP_notes;
        private Notes_CTRL notes_CTRL1;
        private TabPage TP_cat;
        private CategorySelector_CTRL CSB;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;

        /// <summary>
        /// -1 marks add mode; any other value is the id given to the edit constructor and is passed
        /// to ReplaceCheckListItem on save.
        /// </summary>
        private int myCliID = -1;

        /// <summary>
        /// Constructor for adding a new entry
        /// </summary>
        public Checklist_AddEdit_Form()
        {
            InitializeComponent();
            Localize();
            TBC.CarString = Config.ActiveCar.ToString();
            TBC.Header = Config.Language.Translate("Add CheckList item");
            CSB.SetCategoryType(Category.CategoryTypes.CheckList);
            this.TB_title.Focus();
        }

        /// <summary>
        /// Constructor for editing an entry
        /// </summary>
        /// <param name="itemid">ID of the entry for which it's called</param>
        public Checklist_AddEdit_Form(int itemid)
        {
            InitializeComponent();
            Localize();
            myCliID = itemid;
            // The loaded item fills the title, notes, category and checked state shown below.
            CheckListItem cli = Config.ActiveCar.GetCheckListItem(itemid);

            TBC.CarString = Config.ActiveCar.ToString();
            TBC.Header = Config.Language.Translate("Edit CheckList item");
            CSB.SetCategoryType(Category.CategoryTypes.CheckList);
            CSB.SetCategory(cli.Category);
            this.TB_title.Text = cli.Title;
            this.notes_CTRL1.Text = cli.Notes;
            this.CB_checked.Checked = cli.Checked;
            this.TB_title.Focus();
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
            this.PNL_main = new Panel();
            this.TCTRL = new TabControl();
            this.TP_main = new TabPage();
            this.CB_checked = new CheckBox();
            this.TB_title = new TextBox();
            this.LBL_title = new Label();
            this.TP_notes = new TabPage();
            this.notes_CTRL1 = new Notes_CTRL();
            this.TP_cat = new TabPage();
            this.CSB = new CategorySelector_CTRL();
            this.TBC = new TopBar_CTRL();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.PNL_main.SuspendLayout();
            this.TCTRL.SuspendLayout();
            this.TP_main.SuspendLayout();
            this.TP_notes.SuspendLayout();
            this.TP_cat.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.MI_save);
            this.mainMenu1.MenuItems.Add(this.MI_cancel);
            // 
            // MI_save
            // 
            this.MI_save.Text = "Save";
            this.MI_save.Click += new EventHandler(this.MI_save_Click);
            // 
            // MI_cancel
            // 
            this.MI_cancel.Text = "Cancel";
            this.MI_cancel.Click += new EventHandler(this.MI_cancel_Click);
            // 
            // PNL_main
            // 
            this.PNL_main.Controls.Add(this.TCTRL);
            this.PNL_main.Dock = DockStyle.Fill;
            this.PNL_main.Location = new System.Drawing.Point(0, 40);
            this.PNL_main.Name = "PNL_main";
            this.PNL_main.Size = new System.Drawing.Size(240, 228);
            // 
            // TCTRL
            // 
            this.TCTRL.Controls.Add(this.TP_main);
            this.TCTRL.Controls.Add(this.TP_notes);
            this.TCTRL.Controls.Add(this.TP_cat);
            this.TCTRL.Location = new System.Drawing.Point(0, 0);
            this.TCTRL.Name = "TCTRL";
            this.TCTRL.SelectedIndex = 0;
            this.TCTRL.Size = new System.Drawing.Size(240, 207);
            this.TCTRL.TabIndex = 3;
            this.TCTRL.SelectedIndexChanged += new EventHandler(this.TCTRL_SelectedIndexChanged);
            // 
            // TP_main
            // 
            this.TP_main.BackColor = System.Drawing.Color.White;
            this.TP_main.Controls.Add(this.CB_checked);
            this.TP_main.Controls.Add(this.TB_title);
            this.TP_main.Controls.Add(this.LBL_title);
            this.TP_main.Location = new System.Drawing.Point(0, 0);
            this.TP_main.Name = "TP_main";
            this.TP_main.Size = new System.Drawing.Size(240, 184);
            this.TP_main.Text = "Main";
            // 
            // CB_checked
            // 
            this.CB_checked.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.CB_checked.Location = new System.Drawing.Point(7, 54);
            this.CB_checked.Name = "CB_checked";
            this.CB_checked.Size = new System.Drawing.Size(226, 20);
            this.CB_checked.TabIndex = 3;
            this.CB_checked.Text = "checked?";
            // 
            // TB_title
            // 
            this.TB_title.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.TB_title.Location = new System.Drawing.Point(7, 27);
            this.TB_title.Name = "TB_title";
            this.TB_title.Size = new System.Drawing.Size(226, 21);
            this.TB_title.TabIndex = 2;
            // 
            // LBL_title
            // 
            this.LBL_title.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.LBL_title.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LBL_title.Location = new System.Drawing.Point(7, 4);
            this.LBL_title.Name = "LBL_title";
            this.LBL_title.Size = new System.Drawing.Size(226, 20);
            this.LBL_title.Text = "Title of entry";
            // 
            // TP_notes
            // 
            this.TP_notes.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.TP_notes.Controls.Add(this.notes_CTRL1);
            this.TP_notes.Location = new System.Drawing.Point(0, 0);
            this.TP_notes.Name = "TP_notes";
            this.TP_notes.Size = new System.Drawing.Size(232, 181);
            this.TP_notes.Text = "Notes";
            // 
            // notes_CTRL1
            // 
            this.notes_CTRL1.Dock = DockStyle.Fill;
            this.notes_CTRL1.Location = new System.Drawing.Point(0, 0);
            this.notes_CTRL1.Name = "notes_CTRL1";
            this.notes_CTRL1.Size = new System.Drawing.Size(232, 181);
            this.notes_CTRL1.TabIndex = 2;
            // 
            // TP_cat
            // 
            this.TP_cat.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.TP_cat.Controls.Add(this.CSB);
            this.TP_cat.Location = new System.Drawing.Point(0, 0);
            this.TP_cat.Name = "TP_cat";
            this.TP_cat.Size = new System.Drawing.Size(232, 181);
            this.TP_cat.Text = "Category";
            // 
            // CSB
            // 
            this.CSB.Dock = DockStyle.Fill;
            this.CSB.Location = new System.Drawing.Point(0, 0);
            this.CSB.Name = "CSB";
            this.CSB.Size = new System.Drawing.Size(232, 181);
            this.CSB.TabIndex = 2;
            // 
            // TBC
            // 
            this.TBC.Dock = DockStyle.Top;
            this.TBC.Location = new System.Drawing.Point(0, 0);
            this.TBC.Name = "TBC";
            this.TBC.Size = new System.Drawing.Size(240, 40);
            this.TBC.TabIndex = 0;
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // Checklist_AddEdit_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.PNL_main);
            this.Controls.Add(this.TBC);
            this.Menu = this.mainMenu1;
            this.Name = "Checklist_AddEdit_Form";
            this.Text = "AutoManager";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CheckList_AddEdit_Form_Closing);
            this.Resize += new EventHandler(this.CheckList_AddEdit_Form_Resize);
            this.PNL_main.ResumeLayout(false);
            this.TCTRL.ResumeLayout(false);
            this.TP_main.ResumeLayout(false);
            this.TP_notes.ResumeLayout(false);
            this.TP_cat.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Localize all GUI elements
        /// </summary>
        public void Localize()
        {
            // Replaces the fixed English texts set in InitializeComponent, so it only works after
            // that method has created the controls.
            MI_cancel.Text = Config.Language.Translate("Cancel");
            MI_save.Text = Config.Language.Translate("Save");
            LBL_title.Text = Config.Language.Translate("Title of CheckList item");
            CB_checked.Text = Config.Language.Translate("checked?");
            TP_cat.Text = Config.Language.Translate("Category");
            TP_notes.Text = Config.Language.Translate("Notes");
            TP_main.Text = Config.Language.Translate("Main");
        }

        /// <summary>
        /// User clicks "cancel" - close this form
        /// </summary>
        private void MI_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// User clicks "Save" - Save data and close the form
        /// </summary>
        private void MI_save_Click(object sender, EventArgs e)
        {
            // A title made only of whitespace counts as empty and shows the warning instead of
            // saving; title and notes are stored trimmed.
            if (TB_title.Text.Trim().Length > 0)
            {
                string cat = CSB.SelectedCategory;
                // With no category selected, the item gets an empty string instead of null.
                if (cat == null) cat = "";

                CheckListItem cli = new CheckListItem(TB_title.Text.Trim(), this.notes_CTRL1.Text.Trim(), cat, CB_checked.Checked);
                // The stored id picks the path: -1 adds a new item, any other value replaces the
                // item with that id.
                if (myCliID == -1)
                {
                    //new entry
                    Config.ActiveCar.AddCheckListItem(cli);
                    this.Close();
                }
                else
                {
                    //old entry
                    Config.ActiveCar.ReplaceCheckListItem(myCliID, cli);
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show(Config.Language.Translate("Please enter at least a title!"), Config.Language.Translate("Missing field!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sets the tab control height to the client height minus the top bar, and also minus the
        /// input panel when it is shown; with a client height of 268 and a 40-pixel top bar this
        /// gives 228, or 148 if the panel is 80 pixels tall.
        /// </summary>
        private void CheckList_AddEdit_Form_Resize(object sender, EventArgs e)
        {
            try
            {
                if (!inputPanel1.Enabled)
                {
                    TCTRL.Height = (this.ClientRectangle.Height - TBC.Height);
                }
                else
                {
                    TCTRL.Height = (this.ClientRectangle.Height - TBC.Height - inputPanel1.Bounds.Height);
                }
            }
            catch (Exception)
            { }
        }

        private void inputPanel1_EnabledChanged(object sender, EventArgs e)
        {
           // Showing or hiding the keyboard does not resize the form, so the same height
           // calculation is run here.
           this.CheckList_AddEdit_Form_Resize(sender, e);
        }

        private void CheckList_AddEdit_Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Hides the on-screen keyboard when the form closes.
            if (inputPanel1.Enabled) inputPanel1.Enabled = false;
        }

        private void TCTRL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the Notes tab, following the order in which the pages are added, so
            // switching to it puts the cursor in the notes control.
            if(TCTRL.SelectedIndex == 1) notes_CTRL1.Focus();
        }
    }
}
