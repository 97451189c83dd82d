/*
 * Shows the categories of one type from either the global store in Data or the active car's own
 * list, and lets the user add, rename and delete them. Reformat is the hub: it sets the header,
 * drops any pending edit and rebuilds the list from the chosen source, tagging each row with its
 * index there. Add and rename lock the list, show the name box and swap in the Save/Cancel menu.
 * Save writes through Data or Config.ActiveCar, and both Save and Cancel restore the main menu and
 * call Reformat. Callers pick the source with IsGlobal and the type with SetType, and each of
 * these rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using AutoManager_core;
using static AutoManager_core.Config;
using AutoManager_WM.Tabs.Checklist;

namespace AutoManager_WM {
    public class CategoryManagerForm : Form {
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem CMI_add;
        private System.Windows.Forms.MenuItem CMI_rename;
        private System.Windows.Forms.MenuItem CMI_delete;
        private System.Windows.Forms.MainMenu MM_main;
        private System.Windows.Forms.MenuItem MI_action;
        private System.Windows.Forms.MenuItem MI_menu;
        private System.Windows.Forms.MenuItem MI_add;
        private System.Windows.Forms.MenuItem MI_edit;
        private System.Windows.Forms.MenuItem MI_delete;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem MI_close;
        private System.Windows.Forms.MainMenu MM_savecancel;
        private System.Windows.Forms.MenuItem MI_save;
        private System.Windows.Forms.MenuItem MI_cancel;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private AutoManager_WM.Controls.TopBar_CTRL TBC;
        private System.Windows.Forms.Panel PNL_main;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel PNL_sepa;
        private System.Windows.Forms.ListView LV_categorys;
        private System.Windows.Forms.TextBox TB_name;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.MenuItem mi_type_apps;
        private System.Windows.Forms.MenuItem mi_type_expenses;
        private System.Windows.Forms.MenuItem mi_type_checklist;
        /// <summary>
        /// Category type whose entries are shown. It is set by SetType or the type menu items and
        /// is copied into each category created on Save.
        /// </summary>
        private Category.CategoryTypes mytype;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.CMI_add = new System.Windows.Forms.MenuItem();
            this.CMI_rename = new System.Windows.Forms.MenuItem();
            this.CMI_delete = new System.Windows.Forms.MenuItem();
            this.MM_main = new System.Windows.Forms.MainMenu();
            this.MI_action = new System.Windows.Forms.MenuItem();
            this.mi_type_apps = new System.Windows.Forms.MenuItem();
            this.mi_type_expenses = new System.Windows.Forms.MenuItem();
            this.mi_type_checklist = new System.Windows.Forms.MenuItem();
            this.MI_menu = new System.Windows.Forms.MenuItem();
            this.MI_add = new System.Windows.Forms.MenuItem();
            this.MI_edit = new System.Windows.Forms.MenuItem();
            this.MI_delete = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.MI_close = new System.Windows.Forms.MenuItem();
            this.MM_savecancel = new System.Windows.Forms.MainMenu();
            this.MI_save = new System.Windows.Forms.MenuItem();
            this.MI_cancel = new System.Windows.Forms.MenuItem();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.TBC = new AutoManager_WM.Controls.TopBar_CTRL();
            this.PNL_main = new System.Windows.Forms.Panel();
            this.LV_categorys = new System.Windows.Forms.ListView();
            this.PNL_sepa = new System.Windows.Forms.Panel();
            this.TB_name = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.PNL_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.CMI_add);
            this.contextMenu1.MenuItems.Add(this.CMI_rename);
            this.contextMenu1.MenuItems.Add(this.CMI_delete);
            // 
            // CMI_add
            // 
            this.CMI_add.Text = "Add";
            this.CMI_add.Click += new System.EventHandler(this.CMI_add_Click);
            // 
            // CMI_rename
            // 
            this.CMI_rename.Text = "Rename";
            this.CMI_rename.Click += new System.EventHandler(this.CMI_rename_Click);
            // 
            // CMI_delete
            // 
            this.CMI_delete.Text = "Delete";
            this.CMI_delete.Click += new System.EventHandler(this.CMI_delete_Click);
            // 
            // MM_main
            // 
            this.MM_main.MenuItems.Add(this.MI_action);
            this.MM_main.MenuItems.Add(this.MI_menu);
            // 
            // MI_action
            // 
            this.MI_action.MenuItems.Add(this.mi_type_apps);
            this.MI_action.MenuItems.Add(this.mi_type_expenses);
            this.MI_action.MenuItems.Add(this.mi_type_checklist);
            this.MI_action.Text = "Categories";
            // 
            // mi_type_apps
            // 
            this.mi_type_apps.Text = "for appointments";
            this.mi_type_apps.Click += new System.EventHandler(this.mi_type_apps_Click);
            // 
            // mi_type_expenses
            // 
            this.mi_type_expenses.Text = "for expenses";
            this.mi_type_expenses.Click += new System.EventHandler(this.mi_type_expenses_Click);
            // 
            // mi_type_checklist
            // 
            this.mi_type_checklist.Text = "for checklist";
            this.mi_type_checklist.Click += new System.EventHandler(this.mi_type_checklist_Click);
            // 
            // MI_menu
            // 
            this.MI_menu.MenuItems.Add(this.MI_add);
            this.MI_menu.MenuItems.Add(this.MI_edit);
            this.MI_menu.MenuItems.Add(this.MI_delete);
            this.MI_menu.MenuItems.Add(this.menuItem4);
            this.MI_menu.MenuItems.Add(this.MI_close);
            this.MI_menu.Text = "Menu";
            // 
            // MI_add
            // 
            this.MI_add.Text = "Add";
            this.MI_add.Click += new System.EventHandler(this.MI_add_Click);
            // 
            // MI_edit
            // 
            this.MI_edit.Text = "Edit";
            this.MI_edit.Click += new System.EventHandler(this.MI_edit_Click);
            // 
            // MI_delete
            // 
            this.MI_delete.Text = "Delete";
            this.MI_delete.Click += new System.EventHandler(this.MI_delete_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "-";
            // 
            // MI_close
            // 
            this.MI_close.Text = "Close";
            this.MI_close.Click += new System.EventHandler(this.MI_close_Click);
            // 
            // MM_savecancel
            // 
            this.MM_savecancel.MenuItems.Add(this.MI_save);
            this.MM_savecancel.MenuItems.Add(this.MI_cancel);
            // 
            // MI_save
            // 
            this.MI_save.Text = "Save";
            this.MI_save.Click += new System.EventHandler(this.MI_save_Click);
            // 
            // MI_cancel
            // 
            this.MI_cancel.Text = "Cancel";
            this.MI_cancel.Click += new System.EventHandler(this.MI_cancel_Click);
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // TBC
            // 
            this.TBC.Dock = System.Windows.Forms.DockStyle.Top;
            this.TBC.Location = new System.Drawing.Point(0, 0);
            this.TBC.Name = "TBC";
            this.TBC.Size = new System.Drawing.Size(240, 40);
            this.TBC.TabIndex = 5;
            // 
            // PNL_main
            // 
            this.PNL_main.Controls.Add(this.LV_categorys);
            this.PNL_main.Controls.Add(this.PNL_sepa);
            this.PNL_main.Controls.Add(this.TB_name);
            this.PNL_main.Controls.Add(this.panel2);
            this.PNL_main.Controls.Add(this.panel1);
            this.PNL_main.Controls.Add(this.panel3);
            this.PNL_main.Controls.Add(this.panel5);
            this.PNL_main.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_main.Location = new System.Drawing.Point(0, 40);
            this.PNL_main.Name = "PNL_main";
            this.PNL_main.Size = new System.Drawing.Size(240, 110);
            // 
            // LV_categorys
            // 
            this.LV_categorys.BackColor = System.Drawing.Color.White;
            this.LV_categorys.ContextMenu = this.contextMenu1;
            this.LV_categorys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_categorys.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.LV_categorys.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.LV_categorys.FullRowSelect = true;
            this.LV_categorys.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.LV_categorys.Location = new System.Drawing.Point(5, 36);
            this.LV_categorys.Name = "LV_categorys";
            this.LV_categorys.Size = new System.Drawing.Size(230, 69);
            this.LV_categorys.TabIndex = 11;
            this.LV_categorys.View = System.Windows.Forms.View.List;
            // 
            // PNL_sepa
            // 
            this.PNL_sepa.BackColor = System.Drawing.Color.White;
            this.PNL_sepa.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_sepa.Location = new System.Drawing.Point(5, 31);
            this.PNL_sepa.Name = "PNL_sepa";
            this.PNL_sepa.Size = new System.Drawing.Size(230, 5);
            // 
            // TB_name
            // 
            this.TB_name.BackColor = System.Drawing.Color.White;
            this.TB_name.Dock = System.Windows.Forms.DockStyle.Top;
            this.TB_name.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.TB_name.ForeColor = System.Drawing.Color.Black;
            this.TB_name.Location = new System.Drawing.Point(5, 5);
            this.TB_name.Name = "TB_name";
            this.TB_name.Size = new System.Drawing.Size(230, 26);
            this.TB_name.TabIndex = 10;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(5, 105);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(230, 5);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(5, 105);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(235, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(5, 105);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(240, 5);
            // 
            // CategoryManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 188);
            this.ControlBox = false;
            this.Controls.Add(this.PNL_main);
            this.Controls.Add(this.TBC);
            this.Menu = this.MM_main;
            this.Name = "CategoryManagerForm";
            this.Text = "AutoManager";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CategoryManagerForm_Closing);
            this.Resize += new System.EventHandler(this.CategoryManagerForm_Resize);
            this.PNL_main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Selects the source collection: Global reads and writes through Data, and Car reads and
        /// writes through Config.ActiveCar.
        /// </summary>
        private enum CategoryMode { Global, Car };
        /// <summary>
        /// Switch is the idle browsing state that Reformat restores. Add and Edit are entered from
        /// the add and rename handlers and tell MI_save_Click what to do with the text in TB_name.
        /// </summary>
        private enum ActionMode { Add, Edit, Switch };

        ActionMode mymode = ActionMode.Switch;
        CategoryMode mycatmode = CategoryMode.Global;
        /// <summary>
        /// Source index of the category being renamed. It is captured when editing starts because
        /// the list is disabled meanwhile. A value of -1 means none, and it is set back to -1 after
        /// a successful rename.
        /// </summary>
        int myedititemid = -1;

        public CategoryManagerForm() {
            InitializeComponent();
            Localize();
        }

        public void Localize() {
            CMI_add.Text = Language.Translate("Add");
            CMI_rename.Text = Language.Translate("Edit");
            CMI_delete.Text = Language.Translate("Delete");

            MI_menu.Text = Language.Translate("Menu");
            MI_add.Text = Language.Translate("Add");
            MI_edit.Text = Language.Translate("Edit");
            MI_delete.Text = Language.Translate("Delete");
            MI_save.Text = Language.Translate("Save");
            MI_cancel.Text = Language.Translate("Cancel");
            MI_close.Text = Language.Translate("Close");

            this.MI_action.Text = Language.Translate("Type");
            this.mi_type_apps.Text = Language.Translate("Appointments");
            this.mi_type_checklist.Text = Language.Translate("Checklist");
            this.mi_type_expenses.Text = Language.Translate("Expenses/Costs");
        }

        /// <summary>
        /// Setting either value rebuilds the list at once, so the shown rows always come from the
        /// source the flag names.
        /// </summary>
        public bool IsGlobal {
            get { if (mycatmode == CategoryMode.Global) return true; else return false; }
            set {
                if (value)
                    mycatmode = CategoryMode.Global;
                else
                    mycatmode = CategoryMode.Car;
                Reformat();
            }
        }

        /// <summary>
        /// Rebuilds immediately, so setting both IsGlobal and SetType refreshes the list twice.
        /// </summary>
        public void SetType(Category.CategoryTypes type) {
            mytype = type;
            Reformat();
        }

        /// <summary>
        /// Rebuilds the screen from scratch and discards any pending add or edit: the name box is
        /// hidden, emptied and disabled, and mymode returns to Switch. Each row keeps its index in
        /// the source collection as its Tag, not its position in the list. For example, with global
        /// categories 0 Costs, 1 Appointments and 2 Appointments, and type Appointments, the list
        /// shows two rows tagged 1 and 2.
        /// </summary>
        private void Reformat() {
            switch (mytype) {
                case Category.CategoryTypes.Appointments:
                    TBC.Header = Language.Translate("Appointment categories");
                    break;
                case Category.CategoryTypes.Costs:
                    TBC.Header = Language.Translate("Cost categories");
                    break;
                case Category.CategoryTypes.Logbook:
                    TBC.Header = Language.Translate("Logbook categories");
                    break;
                case Category.CategoryTypes.CheckList:
                    TBC.Header = Language.Translate("Checklist categories");
                    break;
                // Any type not matched above gets an untranslated header.
                default:
                    TBC.Header = "Categories";
                    break;
            }

            mymode = ActionMode.Switch;

            PNL_sepa.Visible = false;
            TB_name.Visible = false;
            TB_name.Enabled = false;
            TB_name.Text = "";

            if (mycatmode == CategoryMode.Global) {
                TBC.Header = TBC.Header;
                TBC.CarString = Language.Translate("Global categories");

                LV_categorys.Clear();
                for (int i = 0; i < Data.CategoryCount; i++) {
                    Category cat = Data.GetCategory(i);
                    if (cat.Type == mytype) {
                        ListViewItem item = new ListViewItem(cat.Name);
                        item.Tag = i;

                        LV_categorys.Items.Add(item);
                    }
                }
            } else {
                TBC.Header = TBC.Header;
                // With no active car the car line is blank and the list stays empty.
                if (Config.ActiveCar != null)
                    TBC.CarString = Config.ActiveCar.ToString();
                else
                    TBC.CarString = "";

                LV_categorys.Items.Clear();
                if (Config.ActiveCar != null) {
                    for (int i = 0; i < Config.ActiveCar.Category_Count; i++) {
                        Category cat = Config.ActiveCar.GetCategory(i);
                        if (cat.Type == mytype) {
                            ListViewItem item = new ListViewItem(cat.Name);
                            item.Tag = i;

                            LV_categorys.Items.Add(item);
                        }
                    }
                }
            }
            // Re-enables the list, which the add and rename handlers disable while the name box is
            // in use.
            LV_categorys.Enabled = true;
            LV_categorys.Focus();
        }

        /// <summary>
        /// Enters Add mode. The list stays locked and the Save/Cancel menu replaces the main one
        /// until MI_save_Click or MI_cancel_Click runs Reformat.
        /// </summary>
        private void CMI_add_Click(object sender, EventArgs e) {
            mymode = ActionMode.Add;

            this.Menu = MM_savecancel;
            LV_categorys.Enabled = false;

            PNL_sepa.Visible = true;
            TB_name.Visible = true;
            TB_name.Text = "";
            TB_name.Enabled = true;
            TB_name.Focus();
        }

        /// <summary>
        /// Needs a selected row. The row's source index is stored in myedititemid and its visible
        /// name is prefilled for editing.
        /// </summary>
        private void CMI_rename_Click(object sender, EventArgs e) {
            if (LV_categorys.SelectedIndices.Count > 0) {
                mymode = ActionMode.Edit;
                myedititemid = SelectedCategoryID;

                this.Menu = MM_savecancel;
                LV_categorys.Enabled = false;

                PNL_sepa.Visible = true;
                TB_name.Visible = true;
                TB_name.Text = LV_categorys.Items[LV_categorys.SelectedIndices[0]].Text;
                TB_name.Enabled = true;
                TB_name.Focus();
            } else
                MessageBox.Show(Language.Translate("Please select an entry first!"), Language.Translate("Error!"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Asks for confirmation, with No as the default button. It then deletes by source index
        /// from the collection that matches the current mode and rebuilds the list.
        /// </summary>
        private void CMI_delete_Click(object sender, EventArgs e) {
            if (LV_categorys.SelectedIndices.Count > 0 && SelectedCategoryID >= 0) {
                DialogResult dr = MessageBox.Show(Language.Translate("Do you really want to delete this entry?"), Language.Translate("Question:"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes) {
                    if (mycatmode == CategoryMode.Global)
                        Data.DeleteCategory(SelectedCategoryID);
                    else
                        Config.ActiveCar.DeleteCategory(SelectedCategoryID);

                    Reformat();
                }
            } else
                MessageBox.Show(Language.Translate("Please select an entry first!"), Language.Translate("Error!"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Source index of the first selected row, read from the Tag set in Reformat, or -1 when
        /// nothing is selected.
        /// </summary>
        private int SelectedCategoryID {
            get {
                if (LV_categorys.SelectedIndices.Count > 0)
                    return (int)LV_categorys.Items[LV_categorys.SelectedIndices[0]].Tag;
                else
                    return -1;
            }
        }

        /// <summary>
        /// The main menu items reuse the context menu handlers, so both paths behave the same.
        /// </summary>
        private void MI_add_Click(object sender, EventArgs e) {
            CMI_add_Click(sender, e);
        }

        private void MI_edit_Click(object sender, EventArgs e) {
            CMI_rename_Click(sender, e);
        }

        private void MI_delete_Click(object sender, EventArgs e) {
            CMI_delete_Click(sender, e);
        }

        private void MI_close_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Names are trimmed, and a blank name is ignored without any message. A new category gets
        /// 0 as its third argument. A rename builds a replacement that keeps the old Type and ID
        /// and changes only the name. The fourth argument is true on the global path and false on
        /// the car path.
        /// </summary>
        private void MI_save_Click(object sender, EventArgs e) {
            Category cat;
            if (mymode == ActionMode.Add) {
                if (TB_name.Text.Trim().Length > 0) {
                    if (mycatmode == CategoryMode.Global)
                        Data.AddCategory(new Category(TB_name.Text.Trim(), mytype, 0, true));
                    else
                        Config.ActiveCar.AddCategory(new Category(TB_name.Text.Trim(), mytype, 0, false));
                    
                    Reformat();
                }
            } else if (mymode == ActionMode.Edit) {
                if (TB_name.Text.Trim().Length > 0 && myedititemid >= 0) {
                    if (mycatmode == CategoryMode.Global) {
                        cat = Data.GetCategory(myedititemid);

                        Data.ReplaceCategory(myedititemid, new Category(TB_name.Text.Trim(), cat.Type, cat.ID,true));
                    } else {
                        cat = Config.ActiveCar.GetCategory(myedititemid);
                        Config.ActiveCar.ReplaceCategory(myedititemid, new Category(TB_name.Text.Trim(), cat.Type, cat.ID,false));
                    }
                    myedititemid = -1;
                    Reformat();
                }
            }
            // Runs after every save attempt, including a skipped blank one, so the form never
            // stays in Add or Edit mode.
            this.Menu = MM_main;
            Reformat();
        }

        /// <summary>
        /// Discards the typed name, because Reformat hides and clears the box.
        /// </summary>
        private void MI_cancel_Click(object sender, EventArgs e) {
            this.Menu = MM_main;
            Reformat();
        }

        /// <summary>
        /// Fits the main panel between the top bar and the soft input panel. For example, with a
        /// 188-pixel client area, the 40-pixel top bar and an input panel 80 pixels high, the panel
        /// gets 68 pixels. With the input panel off it gets 148. Any exception raised while sizing
        /// is swallowed.
        /// </summary>
        private void CategoryManagerForm_Resize(object sender, EventArgs e) {
            try {
                if (inputPanel1.Enabled) {
                    PNL_main.Height = this.ClientRectangle.Height - TBC.Height - inputPanel1.Bounds.Height;
                } else {
                    PNL_main.Height = this.ClientRectangle.Height - TBC.Height;
                }
            } catch (Exception) { }
        }

        /// <summary>
        /// Showing or hiding the input panel changes the free height, so the layout is recomputed.
        /// </summary>
        private void inputPanel1_EnabledChanged(object sender, EventArgs e) {
            CategoryManagerForm_Resize(sender, e);
        }

        /// <summary>
        /// Turns the input panel off on close if it is on.
        /// </summary>
        private void CategoryManagerForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            if (inputPanel1.Enabled)
                inputPanel1.Enabled = false;
        }

        /// <summary>
        /// Each type menu item switches the shown type and rebuilds the list, which also cancels
        /// any pending add or edit.
        /// </summary>
        private void mi_type_apps_Click(object sender, EventArgs e) {
            this.mytype = Category.CategoryTypes.Appointments;
            Reformat();
        }

        private void mi_type_expenses_Click(object sender, EventArgs e) {
            this.mytype = Category.CategoryTypes.Costs;
            Reformat();
        }

        private void mi_type_checklist_Click(object sender, EventArgs e) {
            this.mytype = Category.CategoryTypes.CheckList;
            Reformat();
        }
    }
}
