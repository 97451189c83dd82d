/*
 * A Windows Forms user control that shows fill-up and consumption figures for the car held in the
 * static AutoManager_core.Config.ActiveCar. InitializeComponent builds four 5-pixel grey border
 * strips docked around a filling panel that holds pairs of bold caption labels and value labels.
 * Refresh reads the active car and writes each value label, or shows a large message label over
 * the consumption area when figures cannot be given. SwitchConsumptionType changes the shared
 * Config.StandardConsumptionType and then calls Refresh so the labels are written again.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AutoManager_WM.Tabs.Fillups
{
    /// <summary>
    /// The summary tab page of the Fill-Up tab bar
    /// </summary>
    public class Fillups_Summary_TABPAGE : UserControl
    {
        #region Controls
        /// <summary>
        /// panel1 to panel4 are the bottom, top, left and right border strips; panel5 fills the
        /// rest and scrolls when its labels do not fit.
        /// </summary>
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        /// <summary>
        /// Spans from y 147 to 261, which covers the consumption and CO2 rows. It is added to
        /// panel5 first, so it sits at the front of the z-order and hides those rows while visible.
        /// </summary>
        private Label LBL_uncalculable;

        private Label LBL_curconsump_text;
        private Label LBL_totalconsum_text;
        private Label LBL_currentconsumption;
        private Label LBL_consumption;
        private Label LBL_filluproute;
        private Label LBL_filluproute_text;
        private Label LBL_header;
        private Label LBL_FillUp_Costs;
        private Label LBL_FillUp_Amount;
        private Label LBL_fillupnum;
        private Label LBL_FillUp_Costs_text;
        private Label LBL_FillUp_Amount_text;
        private Label LBL_fillupnum_text;
        private Label LBL_CO2overall_value;
        private Label LBL_CO2_value;
        private Label LBL_CO2overall_text;
        private Label LBL_CO2;
        #endregion
        #region Constructor & Destructor
        /// <summary>
        /// Clean up any resources being used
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

        #region InitializeComponent
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and the check in Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.LBL_uncalculable = new System.Windows.Forms.Label();
            this.LBL_CO2overall_value = new System.Windows.Forms.Label();
            this.LBL_CO2_value = new System.Windows.Forms.Label();
            this.LBL_CO2overall_text = new System.Windows.Forms.Label();
            this.LBL_CO2 = new System.Windows.Forms.Label();
            this.LBL_curconsump_text = new System.Windows.Forms.Label();
            this.LBL_totalconsum_text = new System.Windows.Forms.Label();
            this.LBL_currentconsumption = new System.Windows.Forms.Label();
            this.LBL_consumption = new System.Windows.Forms.Label();
            this.LBL_filluproute = new System.Windows.Forms.Label();
            this.LBL_filluproute_text = new System.Windows.Forms.Label();
            this.LBL_header = new System.Windows.Forms.Label();
            this.LBL_FillUp_Costs = new System.Windows.Forms.Label();
            this.LBL_FillUp_Amount = new System.Windows.Forms.Label();
            this.LBL_fillupnum = new System.Windows.Forms.Label();
            this.LBL_FillUp_Costs_text = new System.Windows.Forms.Label();
            this.LBL_FillUp_Amount_text = new System.Windows.Forms.Label();
            this.LBL_fillupnum_text = new System.Windows.Forms.Label();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 266);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(517, 5);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(517, 5);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(5, 261);
            this.panel3.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(512, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(5, 261);
            this.panel4.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.panel5.Controls.Add(this.LBL_uncalculable);
            this.panel5.Controls.Add(this.LBL_CO2overall_value);
            this.panel5.Controls.Add(this.LBL_CO2_value);
            this.panel5.Controls.Add(this.LBL_CO2overall_text);
            this.panel5.Controls.Add(this.LBL_CO2);
            this.panel5.Controls.Add(this.LBL_curconsump_text);
            this.panel5.Controls.Add(this.LBL_totalconsum_text);
            this.panel5.Controls.Add(this.LBL_currentconsumption);
            this.panel5.Controls.Add(this.LBL_consumption);
            this.panel5.Controls.Add(this.LBL_filluproute);
            this.panel5.Controls.Add(this.LBL_filluproute_text);
            this.panel5.Controls.Add(this.LBL_header);
            this.panel5.Controls.Add(this.LBL_FillUp_Costs);
            this.panel5.Controls.Add(this.LBL_FillUp_Amount);
            this.panel5.Controls.Add(this.LBL_fillupnum);
            this.panel5.Controls.Add(this.LBL_FillUp_Costs_text);
            this.panel5.Controls.Add(this.LBL_FillUp_Amount_text);
            this.panel5.Controls.Add(this.LBL_fillupnum_text);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(5, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(507, 261);
            this.panel5.TabIndex = 0;
            // 
            // LBL_uncalculable
            // 
            this.LBL_uncalculable.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.LBL_uncalculable.Location = new System.Drawing.Point(0, 147);
            this.LBL_uncalculable.Name = "LBL_uncalculable";
            this.LBL_uncalculable.Size = new System.Drawing.Size(507, 114);
            this.LBL_uncalculable.TabIndex = 0;
            this.LBL_uncalculable.Text = "Cannot calculate consumption because there are two full-fillups missing.";
            this.LBL_uncalculable.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_CO2overall_value
            // 
            this.LBL_CO2overall_value.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_CO2overall_value.Font = new System.Drawing.Font("Tahoma", 10F);
            this.LBL_CO2overall_value.Location = new System.Drawing.Point(261, 231);
            this.LBL_CO2overall_value.Name = "LBL_CO2overall_value";
            this.LBL_CO2overall_value.Size = new System.Drawing.Size(243, 20);
            this.LBL_CO2overall_value.TabIndex = 1;
            this.LBL_CO2overall_value.Text = "-";
            // 
            // LBL_CO2_value
            // 
            this.LBL_CO2_value.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_CO2_value.Font = new System.Drawing.Font("Tahoma", 10F);
            this.LBL_CO2_value.Location = new System.Drawing.Point(261, 203);
            this.LBL_CO2_value.Name = "LBL_CO2_value";
            this.LBL_CO2_value.Size = new System.Drawing.Size(243, 20);
            this.LBL_CO2_value.TabIndex = 2;
            this.LBL_CO2_value.Text = "-";
            // 
            // LBL_CO2overall_text
            // 
            this.LBL_CO2overall_text.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_CO2overall_text.Location = new System.Drawing.Point(1, 231);
            this.LBL_CO2overall_text.Name = "LBL_CO2overall_text";
            this.LBL_CO2overall_text.Size = new System.Drawing.Size(258, 20);
            this.LBL_CO2overall_text.TabIndex = 3;
            this.LBL_CO2overall_text.Text = "(CO2 total):";
            this.LBL_CO2overall_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_CO2
            // 
            this.LBL_CO2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_CO2.Location = new System.Drawing.Point(1, 203);
            this.LBL_CO2.Name = "LBL_CO2";
            this.LBL_CO2.Size = new System.Drawing.Size(258, 20);
            this.LBL_CO2.TabIndex = 4;
            this.LBL_CO2.Text = "CO2 Emission:";
            this.LBL_CO2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_curconsump_text
            // 
            this.LBL_curconsump_text.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_curconsump_text.Location = new System.Drawing.Point(1, 147);
            this.LBL_curconsump_text.Name = "LBL_curconsump_text";
            this.LBL_curconsump_text.Size = new System.Drawing.Size(258, 20);
            this.LBL_curconsump_text.TabIndex = 5;
            this.LBL_curconsump_text.Text = "Current consumption:";
            this.LBL_curconsump_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_totalconsum_text
            // 
            this.LBL_totalconsum_text.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_totalconsum_text.Location = new System.Drawing.Point(1, 175);
            this.LBL_totalconsum_text.Name = "LBL_totalconsum_text";
            this.LBL_totalconsum_text.Size = new System.Drawing.Size(258, 20);
            this.LBL_totalconsum_text.TabIndex = 6;
            this.LBL_totalconsum_text.Text = "Total consumption:";
            this.LBL_totalconsum_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_currentconsumption
            // 
            this.LBL_currentconsumption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_currentconsumption.Font = new System.Drawing.Font("Tahoma", 10F);
            this.LBL_currentconsumption.Location = new System.Drawing.Point(261, 147);
            this.LBL_currentconsumption.Name = "LBL_currentconsumption";
            this.LBL_currentconsumption.Size = new System.Drawing.Size(243, 20);
            this.LBL_currentconsumption.TabIndex = 7;
            this.LBL_currentconsumption.Text = "-";
            // 
            // LBL_consumption
            // 
            this.LBL_consumption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_consumption.Font = new System.Drawing.Font("Tahoma", 10F);
            this.LBL_consumption.Location = new System.Drawing.Point(261, 175);
            this.LBL_consumption.Name = "LBL_consumption";
            this.LBL_consumption.Size = new System.Drawing.Size(243, 20);
            this.LBL_consumption.TabIndex = 8;
            this.LBL_consumption.Text = "-";
            // 
            // LBL_filluproute
            // 
            this.LBL_filluproute.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_filluproute.Font = new System.Drawing.Font("Tahoma", 10F);
            this.LBL_filluproute.Location = new System.Drawing.Point(261, 63);
            this.LBL_filluproute.Name = "LBL_filluproute";
            this.LBL_filluproute.Size = new System.Drawing.Size(243, 20);
            this.LBL_filluproute.TabIndex = 9;
            this.LBL_filluproute.Text = "-";
            // 
            // LBL_filluproute_text
            // 
            this.LBL_filluproute_text.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_filluproute_text.Location = new System.Drawing.Point(1, 63);
            this.LBL_filluproute_text.Name = "LBL_filluproute_text";
            this.LBL_filluproute_text.Size = new System.Drawing.Size(258, 20);
            this.LBL_filluproute_text.TabIndex = 10;
            this.LBL_filluproute_text.Text = "Total track length:";
            this.LBL_filluproute_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_header
            // 
            this.LBL_header.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.LBL_header.Location = new System.Drawing.Point(0, 0);
            this.LBL_header.Name = "LBL_header";
            this.LBL_header.Size = new System.Drawing.Size(507, 21);
            this.LBL_header.TabIndex = 11;
            this.LBL_header.Text = "Consumption results";
            this.LBL_header.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_FillUp_Costs
            // 
            this.LBL_FillUp_Costs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_FillUp_Costs.Font = new System.Drawing.Font("Tahoma", 10F);
            this.LBL_FillUp_Costs.Location = new System.Drawing.Point(261, 119);
            this.LBL_FillUp_Costs.Name = "LBL_FillUp_Costs";
            this.LBL_FillUp_Costs.Size = new System.Drawing.Size(243, 20);
            this.LBL_FillUp_Costs.TabIndex = 12;
            this.LBL_FillUp_Costs.Text = "-";
            // 
            // LBL_FillUp_Amount
            // 
            this.LBL_FillUp_Amount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_FillUp_Amount.Font = new System.Drawing.Font("Tahoma", 10F);
            this.LBL_FillUp_Amount.Location = new System.Drawing.Point(261, 91);
            this.LBL_FillUp_Amount.Name = "LBL_FillUp_Amount";
            this.LBL_FillUp_Amount.Size = new System.Drawing.Size(243, 20);
            this.LBL_FillUp_Amount.TabIndex = 13;
            this.LBL_FillUp_Amount.Text = "-";
            // 
            // LBL_fillupnum
            // 
            this.LBL_fillupnum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_fillupnum.Font = new System.Drawing.Font("Tahoma", 10F);
            this.LBL_fillupnum.Location = new System.Drawing.Point(261, 36);
            this.LBL_fillupnum.Name = "LBL_fillupnum";
            this.LBL_fillupnum.Size = new System.Drawing.Size(243, 20);
            this.LBL_fillupnum.TabIndex = 14;
            this.LBL_fillupnum.Text = "-";
            // 
            // LBL_FillUp_Costs_text
            // 
            this.LBL_FillUp_Costs_text.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_FillUp_Costs_text.Location = new System.Drawing.Point(1, 119);
            this.LBL_FillUp_Costs_text.Name = "LBL_FillUp_Costs_text";
            this.LBL_FillUp_Costs_text.Size = new System.Drawing.Size(258, 20);
            this.LBL_FillUp_Costs_text.TabIndex = 15;
            this.LBL_FillUp_Costs_text.Text = "Fill-Ups costs:";
            this.LBL_FillUp_Costs_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_FillUp_Amount_text
            // 
            this.LBL_FillUp_Amount_text.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_FillUp_Amount_text.Location = new System.Drawing.Point(1, 91);
            this.LBL_FillUp_Amount_text.Name = "LBL_FillUp_Amount_text";
            this.LBL_FillUp_Amount_text.Size = new System.Drawing.Size(258, 20);
            this.LBL_FillUp_Amount_text.TabIndex = 16;
            this.LBL_FillUp_Amount_text.Text = "Total amount:";
            this.LBL_FillUp_Amount_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_fillupnum_text
            // 
            this.LBL_fillupnum_text.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_fillupnum_text.Location = new System.Drawing.Point(1, 36);
            this.LBL_fillupnum_text.Name = "LBL_fillupnum_text";
            this.LBL_fillupnum_text.Size = new System.Drawing.Size(258, 20);
            this.LBL_fillupnum_text.TabIndex = 17;
            this.LBL_fillupnum_text.Text = "Fill-Ups count:";
            this.LBL_fillupnum_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Fillups_Summary_TABPAGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Fillups_Summary_TABPAGE";
            this.Size = new System.Drawing.Size(517, 271);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Constructor
        /// <summary>
        /// Fills a Fillups_Summary_TABPAGE object
        /// </summary>
        public Fillups_Summary_TABPAGE()
        {
            // Must run before Refresh, which writes to the labels created here.
            InitializeComponent();
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Refreshes the tab
        /// </summary>
        public override void Refresh()
        {
            if (AutoManager_core.Config.ActiveCar != null)
            {
                // A zero or negative amount shows a dash instead of a number. The route check
                // below follows the same rule.
                if (AutoManager_core.Config.ActiveCar.FillUp_Amount > 0)
                    LBL_FillUp_Amount.Text = AutoManager_core.Config.ActiveCar.FillUp_AmountString;
                else LBL_FillUp_Amount.Text = "-";

                if (AutoManager_core.Config.ActiveCar.RouteValue > 0)
                    LBL_filluproute.Text = AutoManager_core.Config.ActiveCar.RouteValueString;
                else LBL_filluproute.Text = "-";

                if (AutoManager_core.Config.ActiveCar.FillUp_Count > 0)
                {
                    // Shows the count minus one, with the full count in brackets. For example, a
                    // count of 5 gives "4 (5)".
                    LBL_fillupnum.Text =
                        (AutoManager_core.Config.ActiveCar.FillUp_Count - 1) + " (" +
                        AutoManager_core.Config.ActiveCar.FillUp_Count + ")";
                    // Only with exactly one fill-up are the absolute costs appended in brackets
                    // after the costs.
                    if (AutoManager_core.Config.ActiveCar.FillUp_Count == 1)
                    {
                        LBL_FillUp_Costs.Text = AutoManager_core.Config.ActiveCar.FillUp_Costs.ToString() + " (" + AutoManager_core.Config.ActiveCar.FillUp_CostsAbsolute.ToString() + ")";
                    }
                    else
                    {
                        LBL_FillUp_Costs.Text = AutoManager_core.Config.ActiveCar.FillUp_Costs.ToString();
                    }
                }
                else
                {
                    // With no fill-ups, both labels show "0" rather than the dash used elsewhere.
                    LBL_fillupnum.Text = "0";
                    LBL_FillUp_Costs.Text = "0";
                }

                // When this fails, the two consumption labels keep their previous text; the
                // message label drawn over them hides it.
                if (AutoManager_core.Config.ActiveCar.CanCalculateConsumption)
                {
                    LBL_uncalculable.Visible = false;
                    LBL_consumption.Text = AutoManager_core.Config.ActiveCar.OverallAverageConsumptionString();
                    LBL_currentconsumption.Text = AutoManager_core.Config.ActiveCar.GetCurrentConsumptionString();
                }
                else
                {
                    LBL_uncalculable.Text =
                        "Cannot calculate consumption values, since there are no full-refill fill-ups available.";
                    LBL_uncalculable.Visible = true;
                }

                // The CO2 labels are written in both branches, even when the message label covers
                // them.
                LBL_CO2_value.Text = AutoManager_core.Config.ActiveCar.CO2AverageString;
                LBL_CO2overall_value.Text = AutoManager_core.Config.ActiveCar.CO2OverallString;
            }
            else
            {
                // The message is shown over the consumption figures; the value labels are left
                // as they were.
                LBL_uncalculable.Text = "No vehicle available.";
                // The message label is not hidden again until a later Refresh finds an active car
                // that can calculate consumption.
                LBL_uncalculable.Visible = true;
            }
            // Repaints the control and its child labels with the new text.
            base.Refresh();
        }

        /// <summary>
        /// Switches to the next type of consumption and refreshes the tab.
        /// </summary>
        public void SwitchConsumptionType()
        {
            // Cycles mpg (UK), mpg (US), km/l, l/100km, then back to
            // the start. Any other value is left unchanged.
            switch (AutoManager_core.Config.StandardConsumptionType)
            {
                // Each case sets the next unit. For example, LitersOn100km wraps back to
                // MilesPerGallonUK.
                case AutoManager_core.Car.ConsumptionTypes.MilesPerGallonUK:
                    AutoManager_core.Config.StandardConsumptionType = AutoManager_core.Car.ConsumptionTypes.MilesPerGallonUS;
                    break;
                case AutoManager_core.Car.ConsumptionTypes.MilesPerGallonUS:
                    AutoManager_core.Config.StandardConsumptionType =
                        AutoManager_core.Car.ConsumptionTypes.KilometersPerLiter;
                    break;
                case AutoManager_core.Car.ConsumptionTypes.KilometersPerLiter:
                    AutoManager_core.Config.StandardConsumptionType =
                        AutoManager_core.Car.ConsumptionTypes.LitersOn100km;
                    break;
                case AutoManager_core.Car.ConsumptionTypes.LitersOn100km:
                    AutoManager_core.Config.StandardConsumptionType =
                        AutoManager_core.Car.ConsumptionTypes.MilesPerGallonUK;
                    break;
            }
            // Runs even when no case matched, so the labels are always written again.
            Refresh();
        }
        #endregion
    }
}
