/*
 * Lets the user pick one category of a chosen type from a list that joins the global categories in
 * Data with those of Config.ActiveCar. Callers must call SetCategoryType before the list shows
 * anything, because the stored type starts as Both and Both fills nothing. Global entries carry a
 * translated "[Global] " prefix. SetCategory adds that prefix back when a plain name is not found,
 * and SelectedCategory strips it off. The manager button opens a modal dialog and rebuilds the
 * list once it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AutoManager_core;
using AutoManager_WM;

namespace AutoManager_WM.Controls
{
    public class CategorySelector_CTRL : UserControl
    {
        MyButton BTN_catmanager;
        System.Windows.Forms.Panel PNL_buffer_bottom;
        System.Windows.Forms.Panel PNL_buffer_right;
        System.Windows.Forms.Panel PNL_buffer_left;
        System.Windows.Forms.Panel PNL_buffer_middle;
        System.Windows.Forms.ListBox LB_cats;

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.BTN_catmanager = new AutoManager_WM.Controls.MyButton();
            this.PNL_buffer_bottom = new System.Windows.Forms.Panel();
            this.PNL_buffer_right = new System.Windows.Forms.Panel();
            this.PNL_buffer_left = new System.Windows.Forms.Panel();
            this.PNL_buffer_middle = new System.Windows.Forms.Panel();
            this.LB_cats = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // BTN_catmanager
            // 
            this.BTN_catmanager.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_catmanager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.BTN_catmanager.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.BTN_catmanager.Location = new System.Drawing.Point(147, 177);
            this.BTN_catmanager.Name = "BTN_catmanager";
            this.BTN_catmanager.Size = new System.Drawing.Size(115, 32);
            this.BTN_catmanager.TabIndex = 32;
            this.BTN_catmanager.Click += new System.EventHandler(this.BTN_catmanager_Click);
            // 
            // PNL_buffer_bottom
            // 
            this.PNL_buffer_bottom.BackColor = System.Drawing.Color.White;
            this.PNL_buffer_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_buffer_bottom.Location = new System.Drawing.Point(5, 208);
            this.PNL_buffer_bottom.Name = "PNL_buffer_bottom";
            this.PNL_buffer_bottom.Size = new System.Drawing.Size(256, 5);
            // 
            // PNL_buffer_right
            // 
            this.PNL_buffer_right.BackColor = System.Drawing.Color.White;
            this.PNL_buffer_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.PNL_buffer_right.Location = new System.Drawing.Point(261, 0);
            this.PNL_buffer_right.Name = "PNL_buffer_right";
            this.PNL_buffer_right.Size = new System.Drawing.Size(5, 213);
            // 
            // PNL_buffer_left
            // 
            this.PNL_buffer_left.BackColor = System.Drawing.Color.White;
            this.PNL_buffer_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNL_buffer_left.Location = new System.Drawing.Point(0, 0);
            this.PNL_buffer_left.Name = "PNL_buffer_left";
            this.PNL_buffer_left.Size = new System.Drawing.Size(5, 213);
            // 
            // PNL_buffer_middle
            // 
            this.PNL_buffer_middle.BackColor = System.Drawing.Color.White;
            this.PNL_buffer_middle.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_buffer_middle.Location = new System.Drawing.Point(5, 0);
            this.PNL_buffer_middle.Name = "PNL_buffer_middle";
            this.PNL_buffer_middle.Size = new System.Drawing.Size(256, 5);
            // 
            // LB_cats
            // 
            this.LB_cats.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LB_cats.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.LB_cats.Location = new System.Drawing.Point(5, 5);
            this.LB_cats.Name = "LB_cats";
            this.LB_cats.Size = new System.Drawing.Size(256, 154);
            this.LB_cats.TabIndex = 42;
            // 
            // CategorySelector_CTRL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.LB_cats);
            this.Controls.Add(this.PNL_buffer_middle);
            this.Controls.Add(this.BTN_catmanager);
            this.Controls.Add(this.PNL_buffer_bottom);
            this.Controls.Add(this.PNL_buffer_left);
            this.Controls.Add(this.PNL_buffer_right);
            this.Name = "CategorySelector_CTRL";
            this.Size = new System.Drawing.Size(266, 213);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts as Both, for which RefreshCategorys leaves the list empty.
        /// </summary>
        private AutoManager_core.Category.CategoryTypes myType = AutoManager_core.Category.CategoryTypes.Both;

        public CategorySelector_CTRL()
        {
            InitializeComponent();

            // Translate texts
            BTN_catmanager.Text = Config.Language.Translate("Category manager");
        }

        /// <summary>
        /// Sets category selection type (all, income, outcome)
        /// </summary>
        public void SetCategoryType(AutoManager_core.Category.CategoryTypes type)
        {
            myType = type;
            // Rebuilding clears the list, so any current selection is lost; call SetCategory
            // afterwards to restore one.
            Reformat();
        }

        /// <summary>
        /// Clears and refreshes category list
        /// </summary>
        private void Reformat()
        {
            RefreshCategorys();
        }

        /// <summary>
        /// Sets categroy by its name
        /// </summary>
        public void SetCategory(string name)
        {
            try
            {
                // Resetting to -1 first lets the check below see -1 unless the plain name actually
                // matched an item.
                LB_cats.SelectedIndex = -1;
                LB_cats.SelectedItem = name;
                // Check if non car-specific (global) was selected
                if (LB_cats.SelectedIndex < 0)
                {
                    // Falls back to the prefixed global form; if that is missing too, nothing
                    // stays selected. Any exception is swallowed, so a failed lookup never reaches
                    // the caller.
                    LB_cats.SelectedItem = "[" + Config.Language.Translate("Global") + "] " + name;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Returns selcected category name
        /// </summary>
        public string SelectedCategory
        {
            get
            {
                if (LB_cats.SelectedItem != null)
                {
                    string catname = (string)LB_cats.SelectedItem;
                    // Only a prefix at position 0 counts. If Translate returns "Global", the item
                    // "[Global] Fuel" yields "Fuel", and a car category named "Fuel" is returned
                    // unchanged, so a global and a car category of the same name give the same
                    // result.
                    if (catname.IndexOf("[" + Config.Language.Translate("Global") + "] ") == 0)
                    {
                        catname = catname.Substring(("[" + Config.Language.Translate("Global") + "] ").Length); // remove "[Global] " string from index 0
                    }
                    return catname;
                }
                else return null;
            }
        }

        /// <summary>
        /// Clears and refreshes list with categories
        /// </summary>
        private void RefreshCategorys()
        {
            LB_cats.Items.Clear();
            Category cat;

            // With type Both, or with no active car, the list stays empty after the Clear above.
            if (myType != AutoManager_core.Category.CategoryTypes.Both)
            {
                // Refreshes global categories
                if (Config.ActiveCar != null)
                {
                    // Global entries go first, each prefixed, then the car's own entries; both
                    // loops keep only categories of myType.
                    for (int i = 0; i < Data.CategoryCount; i++)
                    {
                        cat = Data.GetCategory(i);
                        if (cat.Type == myType)
                        {
                            LB_cats.Items.Add("[" + Config.Language.Translate("Global") + "] " + cat.Name);
                        }
                    }

                    // Refresh vehicle-specific categories
                    for (int i = 0; i < Config.ActiveCar.Category_Count; i++)
                    {
                        cat = Config.ActiveCar.GetCategory(i);
                        if (cat.Type == myType)
                        {
                            LB_cats.Items.Add(cat.Name);
                        }
                    }
                }
            }
        }

        private void BTN_catmanager_Click(object sender, EventArgs e)
        {
            // The dialog is built for this use and disposed once it has closed.
            CategoryManagerForm dialog_CategoryManager = new CategoryManagerForm();

            // IsGlobal and the current type are set before ShowDialog, which blocks until the user
            // closes the manager.
            dialog_CategoryManager.IsGlobal = false;
            dialog_CategoryManager.SetType(myType);
            dialog_CategoryManager.ShowDialog();
            dialog_CategoryManager.Dispose();
            // Rebuilds the list so categories added or removed in the dialog show up; this also
            // clears the current selection.
            RefreshCategorys();
        }
    }
}
