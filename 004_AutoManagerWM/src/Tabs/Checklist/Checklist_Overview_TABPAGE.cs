/*
 * Shows the active car's checklist entries as a checkbox list, filtered by a category chosen in
 * the combo box below it. Refresh first rebuilds the combo box from AutoManager_core.Data's
 * checklist categories and the active car's own, then asks the car for the entries in the chosen
 * category and rebuilds the list. The context menu items and the public methods add, edit, delete
 * or toggle the selected entry in the car's data and then call Refresh. Two flags stop the list
 * and combo box handlers from acting on changes the code makes itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using AutoManager_core;

namespace AutoManager_WM.Tabs.Checklist
{
	public class Checklist_Overview_TABPAGE : System.Windows.Forms.UserControl, ITabpage
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ListView LV;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem CMI_add;
		private System.Windows.Forms.MenuItem CMI_edit;
		private System.Windows.Forms.MenuItem CMI_delete;
		private System.Windows.Forms.MenuItem CMI_toggle;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.ComboBox COB_cat;

		/// <summary>
		/// True while Refresh fills the list, so that LV_ItemCheck writes no check change back to
		/// the car's data during that time.
		/// </summary>
		private bool isFormatting = false;
		/// <summary>
		/// True while RefreshCategories rebuilds the combo box; setting SelectedIndex there can
		/// raise SelectedIndexChanged, whose handler calls Refresh, which calls RefreshCategories
		/// again, so without this flag the two would recurse.
		/// </summary>
		private bool refreshingCat = false;
		/// <summary>
		/// Empty means no category filter; index 0 of the combo box sets "".
		/// </summary>
		private string myCategory = "";

		// Designer
		private System.ComponentModel.IContainer components = null;

		#region Constructors & Destructors
		public Checklist_Overview_TABPAGE()
		{
			InitializeComponent();
			Localize();
		}
		#endregion

		#region Tabpage

		/// <summary>
		/// Only stores the filter name; the list uses it on the next Refresh, and RefreshCategories
		/// clears it to no filter if no listed category has that name.
		/// </summary>
		public void SetCategory(string cat)
		{
			myCategory = cat;
		}

		/// <summary>
		/// Ends with Refresh, so the constructor's call to this method also fills the list and
		/// combo box.
		/// </summary>
		public void Localize()
		{
			this.CMI_add.Text		= Config.Language.Translate("Add");
			this.CMI_delete.Text	= Config.Language.Translate("Delete");
			this.CMI_edit.Text		= Config.Language.Translate("Edit");
			this.CMI_toggle.Text	= Config.Language.Translate("Toggle state");
			this.Refresh();
		}

		/// <summary>
		/// Categories are rebuilt first because that step may clear myCategory, and the item query
		/// that follows must use the corrected filter.
		/// </summary>
		public override void Refresh()
		{
			RefreshCategories();

			if(Config.ActiveCar != null)
			{
				isFormatting = true;

				CheckListItem[] all = Config.ActiveCar.GetCheckListItems(myCategory);

				LV.BeginUpdate();
				LV.Clear();
				// Clear also drops the columns, and a details view shows no items without one.
				LV.Columns.Add("", -2);

				// Each item's Tag holds the entry ID, which the edit, delete, toggle and check
				// handlers read back to find the stored entry.
				for(int i = 0; i < all.Length; i++)
				{
					ListViewItem item = new ListViewItem(all[i].Title);
					item.Tag = all[i].ID;
					item.Checked = all[i].Checked;
					LV.Items.Add(item);
				}

				LV.EndUpdate();
				isFormatting = false;
			}
			else
			{
				// No car, no entries: none of another car's stays to be ticked.
				LV.Items.Clear();
			}

            base.Refresh();
		}

		/// <summary>
		/// The list is rebuilt after the dialog closes whatever its result, and also when there is
		/// no active car.
		/// </summary>
		public void AddEntry()
		{
			if(Config.ActiveCar != null)
				using (Form dialog = new Checklist_AddEdit_Form()) dialog.ShowDialog();

			this.Refresh();
		}

		/// <summary>
		/// Only the first selected row is used, and the dialog is given its stored ID.
		/// </summary>
		public void EditSelectedEntry()
		{
			if(Config.ActiveCar != null)
			{
				if(LV.SelectedIndices.Count > 0)
				{
					int ID = (int)LV.Items[LV.SelectedIndices[0]].Tag;

					using (Form dialog = new Checklist_AddEdit_Form(ID)) dialog.ShowDialog();

					this.Refresh();
				}
				else MessageBox.Show(Config.Language.Translate("Please select an entry first!"), Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// The entry is removed from the car at once, with no prompt, and Refresh then drops its
		/// row.
		/// </summary>
		public void DeleteSelectedEntry()
		{
			if(Config.ActiveCar != null)
			{
				if(LV.SelectedIndices.Count > 0)
				{
					int ID = (int)LV.Items[LV.SelectedIndices[0]].Tag;

					Config.ActiveCar.DeleteCheckListItem(ID);
					this.Refresh();
				}
				else MessageBox.Show(Config.Language.Translate("Please select an entry first!"), Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		public void ToggleState()
		{
			if(Config.ActiveCar != null)
			{
				if(LV.SelectedIndices.Count > 0)
				{
					int ID = (int)LV.Items[LV.SelectedIndices[0]].Tag;

					// The stored entry is flipped and written back, then Refresh redraws the tick;
					// since isFormatting is set during that redraw, LV_ItemCheck does not flip the
					// entry a second time.
					CheckListItem entry = Config.ActiveCar.GetCheckListItem(ID);
					entry.Checked = !entry.Checked;
					Config.ActiveCar.ReplaceCheckListItem(ID, entry);
					this.Refresh();
				}
				else MessageBox.Show(Config.Language.Translate("Please select an entry first!"), Config.Language.Translate("Not possible"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Flips the stored state instead of reading e.NewValue, so it relies on the stored state
		/// matching the tick shown before the click.
		/// </summary>
		private void LV_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if(!isFormatting)
			{
				int ID = (int)LV.Items[e.Index].Tag;

				CheckListItem entry = Config.ActiveCar.GetCheckListItem(ID);
				entry.Checked = !entry.Checked;
				Config.ActiveCar.ReplaceCheckListItem(ID, entry);
			}
		}

		#endregion

		#region Context Menu

		private void CMI_add_Click(object sender, System.EventArgs e)
		{
			AddEntry();
		}

		private void CMI_edit_Click(object sender, System.EventArgs e)
		{
			EditSelectedEntry();
		}

		private void CMI_delete_Click(object sender, System.EventArgs e)
		{
			DeleteSelectedEntry();
		}

		private void CMI_toggle_Click(object sender, System.EventArgs e)
		{
			ToggleState();
		}

		#endregion

		#region Category

		private void RefreshCategories()
		{
			refreshingCat = true;

			COB_cat.Items.Clear();
			COB_cat.Items.Add("[" + Config.Language.Translate("No category filter") + "]");

			if(Config.ActiveCar != null)
			{
				List<Category> cats = AutoManager_core.Data.GetCategoryFilteredList(Category.CategoryTypes.CheckList);
				for(int i = 0; i < cats.Count; i++)
				{
					COB_cat.Items.Add(cats[i]);
				}

				for(int i = 0; i < Config.ActiveCar.Category_Count; i++)
				{
					if(Config.ActiveCar.GetCategory(i).Type == Category.CategoryTypes.CheckList)
					{
						COB_cat.Items.Add(Config.ActiveCar.GetCategory(i));
					}
				}
			}

			// The filter's category is chosen again by its name, as another car lists other
			// categories at other places; where it is gone, it falls back to "no filter".
			COB_cat.SelectedIndex = 0;
			// The loop stops at the first match because its condition needs SelectedIndex still at
			// 0; with myCategory "Oil" at index 3, it sets 3 and ends. Items from index 1 on are
			// all Category objects, which the cast needs.
			for(int i = 1; i < COB_cat.Items.Count && COB_cat.SelectedIndex == 0; i++)
				if(((Category)COB_cat.Items[i]).Name == myCategory)
					COB_cat.SelectedIndex = i;
			if(COB_cat.SelectedIndex == 0)
				myCategory = "";

			refreshingCat = false;
		}

		private void COB_cat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!refreshingCat)
			{
                // Index 0 is the no-filter entry and holds a string, not a Category, so it is
                // handled before the cast.
                if (COB_cat.SelectedIndex == 0)
                    this.myCategory = "";
                else
                    this.myCategory = ((Category)COB_cat.SelectedItem).Name;

				this.Refresh();
			}
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Only the designer container is disposed here; base.Dispose handles the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.LV = new System.Windows.Forms.ListView();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.CMI_add = new System.Windows.Forms.MenuItem();
			this.CMI_edit = new System.Windows.Forms.MenuItem();
			this.CMI_delete = new System.Windows.Forms.MenuItem();
			this.CMI_toggle = new System.Windows.Forms.MenuItem();
			this.panel5 = new System.Windows.Forms.Panel();
			this.COB_cat = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 145);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(150, 5);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(150, 5);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 5);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(5, 140);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(145, 5);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(5, 140);
			// 
			// LV
			// 
			this.LV.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.LV.CheckBoxes = true;
			this.LV.ContextMenu = this.contextMenu1;
			this.LV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LV.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.LV.FullRowSelect = true;
			this.LV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.LV.Location = new System.Drawing.Point(5, 5);
			this.LV.Name = "LV";
			this.LV.Size = new System.Drawing.Size(140, 108);
			this.LV.TabIndex = 7;
			this.LV.View = System.Windows.Forms.View.Details;
			this.LV.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LV_ItemCheck);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.Add(this.CMI_add);
			this.contextMenu1.MenuItems.Add(this.CMI_edit);
			this.contextMenu1.MenuItems.Add(this.CMI_delete);
			this.contextMenu1.MenuItems.Add(this.CMI_toggle);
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
			// CMI_toggle
			// 
			this.CMI_toggle.Text = "Toggle state";
			this.CMI_toggle.Click += new System.EventHandler(this.CMI_toggle_Click);
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Location = new System.Drawing.Point(5, 113);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(140, 5);
			// 
			// COB_cat
			// 
			this.COB_cat.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.COB_cat.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.COB_cat.Location = new System.Drawing.Point(5, 118);
			this.COB_cat.Name = "COB_cat";
			this.COB_cat.Size = new System.Drawing.Size(140, 27);
			this.COB_cat.TabIndex = 13;
			this.COB_cat.SelectedIndexChanged += new System.EventHandler(this.COB_cat_SelectedIndexChanged);
			// 
			// Checklist_Overview_TABPAGE
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.Controls.Add(this.LV);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.COB_cat);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "Checklist_Overview_TABPAGE";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
