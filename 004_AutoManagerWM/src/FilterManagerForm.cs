/*
 * Edits a date filter for either the active car or the whole program, and stores it only when Save
 * is chosen. Setting IsGlobal picks the target: a parsed copy of the car's filter, or
 * Config.Filter in global mode or when no car is active. It then loads the stored month, year and
 * dates into the controls. Each checkbox handler turns the checked boxes into a new filter.Type
 * and calls Reformat, which rebuilds every box from that Type, so the Type drives the screen. Save
 * reads the controls back into the filter and hands it to Config or to the car.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AutoManager_core;
using AutoManager_WM.Controls;
using MASPware.Windows.Forms;

namespace AutoManager_WM
{
	/// <summary>
	/// Summary description for FilterManagerForm.
	/// </summary>
	public class FilterManagerForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem MI_save;
		private System.Windows.Forms.MenuItem MI_cancel;
		private AutoManager_WM.Controls.TopBar_CTRL TBC;
		private System.Windows.Forms.Panel PNL_main;
		private OpenNETCF.Windows.Forms.GroupBox GB_start;
		private System.Windows.Forms.CheckBox CB_start;
		private System.Windows.Forms.CheckBox CB_yearfilter;
		private System.Windows.Forms.CheckBox CB_monthfilter;
		private System.Windows.Forms.DateTimePicker DTP_start;
		private System.Windows.Forms.DateTimePicker DTP_end;
		private System.Windows.Forms.CheckBox CB_end;
		private System.Windows.Forms.CheckBox CB_global;
		private System.Windows.Forms.ComboBox COB_year;
		private System.Windows.Forms.ComboBox COB_month;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Null until IsGlobal is set, and Reformat, the checkbox handlers and Save all read it, so
		/// IsGlobal must be assigned before the form is used.
		/// </summary>
		private AutoManager_core.Filter filter;
		/// <summary>
		/// True while code rather than the user changes checkboxes. Every CheckStateChanged handler
		/// does nothing while it is set, so the Checked writes inside Reformat cannot call back
		/// into Reformat.
		/// </summary>
		private bool reformatting = false;
		/// <summary>
		/// Backs IsGlobal. True means Config.Filter is being edited and the "Use global filter" box
		/// is disabled.
		/// </summary>
		private bool global = false;
		/// <summary>
		/// The car's UseGlobalFilter when the form opened; Cancel puts it back.
		/// </summary>
		private bool carglobal = false;

		public FilterManagerForm()
		{
			InitializeComponent();

			TBC.Header = AutoManager_core.Config.Language.Translate("Filter settings");
			CB_global.Text = AutoManager_core.Config.Language.Translate("Use global filter");
			CB_start.Text = AutoManager_core.Config.Language.Translate("From")+":";
			CB_end.Text = AutoManager_core.Config.Language.Translate("To")+":";
			MI_cancel.Text = AutoManager_core.Config.Language.Translate("Cancel");
			MI_save.Text = AutoManager_core.Config.Language.Translate("Save");
			GB_start.Text = AutoManager_core.Config.Language.Translate("Custom filter");
			CB_yearfilter.Text = AutoManager_core.Config.Language.Translate("Year filtered");
			CB_monthfilter.Text = AutoManager_core.Config.Language.Translate("Month filtered");			

			COB_month.Items.Clear();
			// Twelve entries, so SelectedIndex is the month minus one: month 3 is index 2, as
			// IsGlobal and Save assume.
			for(int i=1;i<=12;i++)
				COB_month.Items.Add(AutoManager_core.Config.MonthToString(i));
			COB_month.SelectedIndex=0;

			COB_year.Items.Clear();
			// Newest first: with current year Y the list runs from Y down to Y-10, eleven items,
			// and index 0 is the current year.
			for(int i=DateTime.Today.Year;i>=DateTime.Today.Year-10;i--)
				COB_year.Items.Add(i.ToString());
			COB_year.SelectedIndex=0;

			// default; no filters
			CB_end.Checked = false;
			CB_start.Checked = false;
			CB_global.Checked = false;
			CB_monthfilter.Checked = false;
			CB_yearfilter.Checked = false;
		}
	   
		/// <summary>
		/// Is set to true if we are editing the global filter
		/// </summary>
		public bool IsGlobal
		{
			get
			{
				return global;
			}
			set
			{
				global=value;

				// Car mode. Without an active car it falls back to global mode and sets global to
				// true, so IsGlobal reads true afterwards.
				if(!global)
				{
					if(AutoManager_core.Config.ActiveCar!=null)
					{
						// A copy, as the global filter is: only Save stores it in the car.
						filter=Filter.ParseStringDB(AutoManager_core.Config.ActiveCar.Filter.ToStringDB());
						carglobal=AutoManager_core.Config.ActiveCar.UseGlobalFilter;
						TBC.CarString=AutoManager_core.Config.ActiveCar.ToString();

						// This write happens before reformatting is set. If the box was unchecked,
						// CB_global's handler runs, writes the same true back to the car and calls
						// Reformat.
						if(AutoManager_core.Config.ActiveCar.UseGlobalFilter)
							CB_global.Checked=true;

					}
					else
					{
						global=true;
						filter=AutoManager_core.Config.Filter;
						TBC.CarString=AutoManager_core.Config.Language.Translate("Global filter settings");
					}
				}
				else
				{
					filter=AutoManager_core.Config.Filter;
					TBC.CarString=AutoManager_core.Config.Language.Translate("Global filter settings");
				}
				

				// Loads the stored month, year and dates into the combos and pickers. Reformat at
				// the end re-derives every checkbox state from filter.Type; until then the
				// checkbox handlers are kept from changing it.
				reformatting=true;
				switch(filter.Type)
				{
					case Filter.FilterTypes.None:
						
						break;
					case Filter.FilterTypes.Month:
						CB_monthfilter.Checked=true;
						// Month is 1 to 12, so minus one gives the combo index. The year combo is
						// not touched for this type.
						COB_month.SelectedIndex=filter.StartFilter.Month-1;
						break;
					case Filter.FilterTypes.Year:
						CB_yearfilter.Checked=true;
						// If the year assignment throws, the combo keeps its current selection.
						try
						{
							COB_year.SelectedItem=filter.StartFilter.Year.ToString();
						}
						catch(Exception){}
						break;
					case Filter.FilterTypes.YearMonth:
						CB_monthfilter.Checked=true;
						COB_month.SelectedIndex=filter.StartFilter.Month-1;
						CB_yearfilter.Checked=true;
						try
						{
							COB_year.SelectedItem=filter.StartFilter.Year.ToString();
						}
						catch(Exception){}
						break;

					case Filter.FilterTypes.Startfiltered:
						CB_start.Checked=true;
						// Setting a picker fires its ValueChanged, which moves the other picker's
						// MinDate or MaxDate.
						DTP_start.Value=filter.StartFilter;
						break;
					case Filter.FilterTypes.Endfiltered:
						CB_end.Checked=true;
						DTP_end.Value=filter.EndFilter;
						break;
					case Filter.FilterTypes.Blockfiltered:
						CB_start.Checked=true;
						DTP_start.Value=filter.StartFilter;
						CB_end.Checked=true;
						DTP_end.Value=filter.EndFilter;					
						break;

					default:
						CB_global.Checked=true;	
						break;

				}
				Reformat();
			}
		}

		/// <summary>
		/// Rebuilds the checkboxes and enabled states from filter.Type and the car's
		/// UseGlobalFilter. It clears all five boxes first, so at most one family is checked
		/// afterwards: a Year type, for example, leaves From and To clear. None and any type
		/// outside the listed cases leave every filter box clear.
		/// </summary>
		private void Reformat()
		{
			reformatting=true;
			CB_end.Checked = false;
			CB_start.Checked = false;
			CB_global.Checked = false;
			CB_monthfilter.Checked = false;
			CB_yearfilter.Checked = false;

			if(IsGlobal) // global settings not changeable, only car
			{
				CB_global.Checked=false;
				CB_global.Enabled=false;
			}
			else // car settings editable
			{
				// Car mode mirrors the car's flag, which the CB_global handler has already
				// updated.
				if(AutoManager_core.Config.ActiveCar.UseGlobalFilter)
					CB_global.Checked=true;
				else // using own settings
				{
					CB_global.Checked=false;
				}
				CB_global.Enabled=true;
			}

			// end of car global settings..

			

			if(!CB_global.Checked)
			{
				// GB_start holds the From and To boxes and both date pickers.
				GB_start.Enabled = true;
				CB_monthfilter.Enabled = true;
				CB_yearfilter.Enabled = true;
				COB_month.Enabled = true;
				COB_year.Enabled = true;

				switch(filter.Type)
				{
					case Filter.FilterTypes.Month:
						CB_monthfilter.Checked=true;
						break;
					case Filter.FilterTypes.Year:
						CB_yearfilter.Checked=true;
						break;
					case Filter.FilterTypes.YearMonth:
						CB_yearfilter.Checked=true;
						CB_monthfilter.Checked=true;
						break;
					case Filter.FilterTypes.Startfiltered:
						CB_start.Checked=true;
						break;
					case Filter.FilterTypes.Endfiltered:
						CB_end.Checked=true;
						break;
					case Filter.FilterTypes.Blockfiltered:
						CB_start.Checked=true;
						CB_end.Checked=true;
						break;
				}	

				
				// A picker or combo is enabled only when its own box is checked.
				if(CB_start.Checked)
					DTP_start.Enabled=true;
				else
					DTP_start.Enabled=false;
				
				if(CB_end.Checked)
					DTP_end.Enabled=true;
				else
					DTP_end.Enabled=false;


				if(CB_yearfilter.Checked)
					COB_year.Enabled=true;
				else
					COB_year.Enabled=false;

				if(CB_monthfilter.Checked)
					COB_month.Enabled=true;
				else
					COB_month.Enabled=false;
			}
			else // global is choosen
			{
				// With the global filter in use the whole custom part is disabled; the date
				// pickers sit inside GB_start.
				GB_start.Enabled = false;
				CB_monthfilter.Enabled = false;
				CB_yearfilter.Enabled = false;
				COB_month.Enabled = false;
				COB_year.Enabled = false;
			}
			reformatting=false;
		}

		#region controlevents

		/// <summary>
		/// The year and month boxes map to one type. Both give YearMonth, year alone gives Year,
		/// month alone gives Month, neither gives None. The following Reformat unchecks From/To.
		/// </summary>
		private void CB_yearfilter_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(!reformatting)
			{
				if(CB_yearfilter.Checked)
				{
					if(CB_monthfilter.Checked)
						filter.Type=Filter.FilterTypes.YearMonth;
					else 
						filter.Type=Filter.FilterTypes.Year;
				}
				else
				{
					if(CB_monthfilter.Checked)
						filter.Type=Filter.FilterTypes.Month;
					else
						filter.Type=Filter.FilterTypes.None;
				}
				Reformat();
			}
		}

		/// <summary>
		/// Same mapping as the year handler, with the roles of the two boxes swapped.
		/// </summary>
		private void CB_monthfilter_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(!reformatting)
			{
				if(CB_monthfilter.Checked)
				{
					if(CB_yearfilter.Checked)
						filter.Type=Filter.FilterTypes.YearMonth;
					else 
						filter.Type=Filter.FilterTypes.Month;
				}
				else
				{
					if(CB_yearfilter.Checked)
						filter.Type=Filter.FilterTypes.Year;
					else
						filter.Type=Filter.FilterTypes.None;
				}
				Reformat();
			}
		}
        
		/// <summary>
		/// This is wired to CB_global. It updates the car's UseGlobalFilter at once, not only on
		/// save; Cancel puts the old value back.
		/// </summary>
		private void CB_global_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(!reformatting)
			{
				// Without an active car only the screen is rebuilt.
				if(AutoManager_core.Config.ActiveCar!=null)
					AutoManager_core.Config.ActiveCar.UseGlobalFilter = CB_global.Checked;

				Reformat();
			}
		}

		/// <summary>
		/// Same mapping for the date boxes: both give Blockfiltered, one gives Startfiltered or Endfiltered,
		/// neither gives None.
		/// </summary>
		private void CB_start_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(!reformatting)
			{
				if(CB_start.Checked)
				{
					if(CB_end.Checked)
						filter.Type=Filter.FilterTypes.Blockfiltered;
					else 
						filter.Type=Filter.FilterTypes.Startfiltered;
				}
				else
				{
					if(CB_end.Checked)
						filter.Type=Filter.FilterTypes.Endfiltered;
					else
						filter.Type=Filter.FilterTypes.None;
				}
				Reformat();
			}
		}

		private void CB_end_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(!reformatting)
			{
				if(CB_end.Checked)
				{
					if(CB_start.Checked)
						filter.Type=Filter.FilterTypes.Blockfiltered;
					else 
						filter.Type=Filter.FilterTypes.Endfiltered;
				}
				else
				{
					if(CB_start.Checked)
						filter.Type=Filter.FilterTypes.Startfiltered;
					else
						filter.Type=Filter.FilterTypes.None;
				}
				Reformat();
			}
		}
		


		/// <summary>
		/// Keeps the end from going before the start: a start on the 10th of a month makes that day
		/// the earliest allowed end.
		/// </summary>
		private void DTP_start_ValueChanged(object sender, System.EventArgs e)
		{
			DTP_end.MinDate=DTP_start.Value;
		}

		private void DTP_end_ValueChanged(object sender, System.EventArgs e)
		{
			// Likewise keeps the start from going after the end.
			DTP_start.MaxDate=DTP_end.Value;
		}


		#endregion

		#region menu actions
		private void MI_cancel_Click(object sender, System.EventArgs e)
		{
			// Only the UseGlobalFilter flag needs restoring. In car mode filter is a parsed copy,
			// so the car's own filter has not been changed.
			if(!IsGlobal)
				AutoManager_core.Config.ActiveCar.UseGlobalFilter=carglobal;
			Close();
		}

		private void MI_save_Click(object sender, System.EventArgs e)
		{
			// With the global filter chosen, the custom boxes are ignored and filter keeps its
			// values.
			if(CB_global.Checked)
			{
				if(AutoManager_core.Config.ActiveCar!=null)
					AutoManager_core.Config.ActiveCar.UseGlobalFilter=true;
			}
			else
			{
				// No box checked gives None.
				if(!CB_end.Checked&&!CB_start.Checked&&(!CB_yearfilter.Checked)&&!CB_monthfilter.Checked)
					filter.Type=Filter.FilterTypes.None;
				else
				{
					if(CB_yearfilter.Checked&&CB_monthfilter.Checked)
					{
						// Fallback values, used if reading the combos throws.
						int year=DateTime.Today.Year;
						int month=DateTime.Today.Month;

						try
						{
							year=int.Parse((string)COB_year.SelectedItem);
							month=COB_month.SelectedIndex+1;
						}
						catch(Exception){}

						// The day is today's day, capped at the month's length. For example, on
						// the 31st with month 4 chosen, DaysInMonth gives 30, so the stored date
						// falls on the 30th.
						filter.StartFilter=new DateTime(year,
							month,Math.Min(DateTime.Today.Day,DateTime.DaysInMonth(year,month)));
						filter.Type=Filter.FilterTypes.YearMonth;
					}
					else
					{
						if(CB_yearfilter.Checked)
						{
							int year=DateTime.Today.Year;
							try
							{
								year=int.Parse((string)COB_year.SelectedItem);
							}
							catch(Exception){}

							// The chosen year with today's month and day. The cap matters when
							// today is the 29th of February and a non-leap year is picked; the
							// result is then the 28th.
							filter.StartFilter=new DateTime(year,
								DateTime.Today.Month,Math.Min(DateTime.Today.Day,DateTime.DaysInMonth(year,DateTime.Today.Month)));
							filter.Type=Filter.FilterTypes.Year;
						}
							
						if(CB_monthfilter.Checked)
						{
							int month=DateTime.Today.Month;
							try
							{
								month=COB_month.SelectedIndex+1;
							}
							catch(Exception){}

							// Month alone uses today's year with the chosen month, capped the same
							// way.
							filter.StartFilter=new DateTime(DateTime.Today.Year,
								month,Math.Min(DateTime.Today.Day,DateTime.DaysInMonth(DateTime.Today.Year,month)));
							filter.Type=Filter.FilterTypes.Month;
						}
					}
					// This is checked after the year and month part, so a date type would replace
					// it. Reformat keeps only one family checked, so in practice only one part
					// sets the Type.
					if(CB_start.Checked&&CB_end.Checked)
					{
						filter.StartFilter=DTP_start.Value;
						filter.EndFilter=DTP_end.Value;
						filter.Type=Filter.FilterTypes.Blockfiltered;
					}
					else
					{
						if(CB_start.Checked)
						{
							filter.StartFilter=DTP_start.Value;
							filter.Type=Filter.FilterTypes.Startfiltered;
						}
							
						if(CB_end.Checked)
						{
							filter.EndFilter=DTP_end.Value;
							filter.Type=Filter.FilterTypes.Endfiltered;
						}
					}
				}
			}

			// In car mode the car's filter is replaced only when it uses its own settings;
			// otherwise just the flag is set.
			if(IsGlobal)
				AutoManager_core.Config.Filter=filter;
			else
			{
				if(CB_global.Checked)
					AutoManager_core.Config.ActiveCar.UseGlobalFilter=true;
				else
				{
					AutoManager_core.Config.ActiveCar.UseGlobalFilter=false;
					AutoManager_core.Config.ActiveCar.Filter=filter;
				}
			}

			Close();
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.MI_save = new System.Windows.Forms.MenuItem();
			this.MI_cancel = new System.Windows.Forms.MenuItem();
			this.PNL_main = new System.Windows.Forms.Panel();
			this.COB_year = new System.Windows.Forms.ComboBox();
			this.COB_month = new System.Windows.Forms.ComboBox();
			this.CB_global = new System.Windows.Forms.CheckBox();
			this.CB_monthfilter = new System.Windows.Forms.CheckBox();
			this.CB_yearfilter = new System.Windows.Forms.CheckBox();
			this.GB_start = new OpenNETCF.Windows.Forms.GroupBox();
			this.DTP_end = new System.Windows.Forms.DateTimePicker();
			this.CB_end = new System.Windows.Forms.CheckBox();
			this.DTP_start = new System.Windows.Forms.DateTimePicker();
			this.CB_start = new System.Windows.Forms.CheckBox();
			this.TBC = new AutoManager_WM.Controls.TopBar_CTRL();
			this.PNL_main.SuspendLayout();
			this.GB_start.SuspendLayout();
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
			this.MI_save.Click += new System.EventHandler(this.MI_save_Click);
			// 
			// MI_cancel
			// 
			this.MI_cancel.Text = "Cancel";
			this.MI_cancel.Click += new System.EventHandler(this.MI_cancel_Click);
			// 
			// PNL_main
			// 
			this.PNL_main.AutoScroll = true;
			this.PNL_main.BackColor = System.Drawing.Color.White;
			this.PNL_main.Controls.Add(this.COB_year);
			this.PNL_main.Controls.Add(this.COB_month);
			this.PNL_main.Controls.Add(this.CB_global);
			this.PNL_main.Controls.Add(this.CB_monthfilter);
			this.PNL_main.Controls.Add(this.CB_yearfilter);
			this.PNL_main.Controls.Add(this.GB_start);
			this.PNL_main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PNL_main.Location = new System.Drawing.Point(0, 40);
			this.PNL_main.Name = "PNL_main";
			this.PNL_main.Size = new System.Drawing.Size(240, 148);
			// 
			// COB_year
			// 
			this.COB_year.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.COB_year.Location = new System.Drawing.Point(117, 27);
			this.COB_year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.COB_year.Name = "COB_year";
			this.COB_year.Size = new System.Drawing.Size(119, 22);
			this.COB_year.TabIndex = 7;
			// 
			// COB_month
			// 
			this.COB_month.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.COB_month.Location = new System.Drawing.Point(117, 52);
			this.COB_month.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.COB_month.Name = "COB_month";
			this.COB_month.Size = new System.Drawing.Size(119, 22);
			this.COB_month.TabIndex = 6;
			// 
			// CB_global
			// 
			this.CB_global.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.CB_global.Location = new System.Drawing.Point(4, 4);
			this.CB_global.Name = "CB_global";
			this.CB_global.Size = new System.Drawing.Size(232, 20);
			this.CB_global.TabIndex = 4;
			this.CB_global.Text = "Use Global Filter";
			this.CB_global.CheckStateChanged += new System.EventHandler(this.CB_global_CheckStateChanged);
			// 
			// CB_monthfilter
			// 
			this.CB_monthfilter.Location = new System.Drawing.Point(4, 52);
			this.CB_monthfilter.Name = "CB_monthfilter";
			this.CB_monthfilter.Size = new System.Drawing.Size(228, 20);
			this.CB_monthfilter.TabIndex = 3;
			this.CB_monthfilter.Text = "Month";
			this.CB_monthfilter.CheckStateChanged += new System.EventHandler(this.CB_monthfilter_CheckStateChanged);
			// 
			// CB_yearfilter
			// 
			this.CB_yearfilter.Location = new System.Drawing.Point(4, 27);
			this.CB_yearfilter.Name = "CB_yearfilter";
			this.CB_yearfilter.Size = new System.Drawing.Size(228, 20);
			this.CB_yearfilter.TabIndex = 1;
			this.CB_yearfilter.Text = "Year";
			this.CB_yearfilter.CheckStateChanged += new System.EventHandler(this.CB_yearfilter_CheckStateChanged);
			// 
			// GB_start
			// 
			this.GB_start.BackColor = System.Drawing.Color.White;
			this.GB_start.Controls.Add(this.DTP_end);
			this.GB_start.Controls.Add(this.CB_end);
			this.GB_start.Controls.Add(this.DTP_start);
			this.GB_start.Controls.Add(this.CB_start);
			this.GB_start.ForeColor = System.Drawing.SystemColors.ControlText;
			this.GB_start.Location = new System.Drawing.Point(4, 77);
			this.GB_start.Name = "GB_start";
			this.GB_start.Size = new System.Drawing.Size(232, 67);
			this.GB_start.TabIndex = 8;
			// 
			// DTP_end
			// 
			this.DTP_end.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DTP_end.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DTP_end.Location = new System.Drawing.Point(106, 42);
			this.DTP_end.Name = "DTP_end";
			this.DTP_end.Size = new System.Drawing.Size(123, 22);
			this.DTP_end.TabIndex = 4;
			this.DTP_end.ValueChanged += new System.EventHandler(this.DTP_end_ValueChanged);
			// 
			// CB_end
			// 
			this.CB_end.Location = new System.Drawing.Point(3, 43);
			this.CB_end.Name = "CB_end";
			this.CB_end.Size = new System.Drawing.Size(97, 20);
			this.CB_end.TabIndex = 2;
			this.CB_end.Text = "To:";
			this.CB_end.CheckStateChanged += new System.EventHandler(this.CB_end_CheckStateChanged);
			// 
			// DTP_start
			// 
			this.DTP_start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DTP_start.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DTP_start.Location = new System.Drawing.Point(106, 15);
			this.DTP_start.Name = "DTP_start";
			this.DTP_start.Size = new System.Drawing.Size(123, 22);
			this.DTP_start.TabIndex = 4;
			this.DTP_start.ValueChanged += new System.EventHandler(this.DTP_start_ValueChanged);
			// 
			// CB_start
			// 
			this.CB_start.Location = new System.Drawing.Point(3, 16);
			this.CB_start.Name = "CB_start";
			this.CB_start.Size = new System.Drawing.Size(97, 20);
			this.CB_start.TabIndex = 2;
			this.CB_start.Text = "From:";
			this.CB_start.CheckStateChanged += new System.EventHandler(this.CB_start_CheckStateChanged);
			// 
			// TBC
			// 
			this.TBC.Dock = System.Windows.Forms.DockStyle.Top;
			this.TBC.Location = new System.Drawing.Point(0, 0);
			this.TBC.Name = "TBC";
			this.TBC.Size = new System.Drawing.Size(240, 40);
			this.TBC.TabIndex = 0;
			// 
			// FilterManagerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 188);
			this.ControlBox = false;
			this.Controls.Add(this.PNL_main);
			this.Controls.Add(this.TBC);
			this.Menu = this.mainMenu1;
			this.Name = "FilterManagerForm";
			this.Text = "AutoManager";
			this.PNL_main.ResumeLayout(false);
			this.GB_start.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
