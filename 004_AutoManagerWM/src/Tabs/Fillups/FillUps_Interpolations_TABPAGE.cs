/*
 * Shows text values for the active car: interpolated monthly and yearly mileage, and average costs
 * per fill unit and per route unit. Localize sets the translated header and group box titles, and
 * Refresh fills the labels from AutoManager_core.Config.ActiveCar. The constructor calls both, in
 * that order.
 */
using System;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms; // For GroupBox

namespace AutoManager_WM.Tabs.Fillups
{
    /// This class enables the user to view the various average values in AutoManager Mobile.
    public partial class Fillups_Interpolations_TABPAGE : System.Windows.Forms.UserControl, ITabpage
    {
        public Fillups_Interpolations_TABPAGE()
        {
            InitializeComponent();
            // Localization runs before Refresh, so the translated titles are in place before the
            // labels are filled.
            this.Localize();
            this.Refresh();
        }

        /// <summary>
        /// The localization function that translates fields.
        /// </summary>
        public void Localize()
        {
            // Header
            this.LBL_header.Text = AutoManager_core.Config.Language.Translate("More calculations");

            // Averages
            this.GRB_averages.Text = AutoManager_core.Config.Language.Translate("Averages");

            // Interpolations
            this.GRB_interpolations.Text = AutoManager_core.Config.Language.Translate("Interpolations");
        }

        /// <summary>
        /// Rebuilds all label texts from the active car each time it is called.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            // Without an active car all four labels are cleared.
            if (AutoManager_core.Config.ActiveCar != null)
            {
                this.LBL_month.Text = AutoManager_core.Config.Language.Translate("Monthly milage") + ": "
                    + AutoManager_core.Config.ActiveCar.InterpolationMonthString;

                // The translated text has its "<UNIT>" placeholder replaced by the car's long
                // odometer unit name, followed by the current calendar year and the yearly
                // interpolation.
                this.LBL_year.Text = AutoManager_core.Config.Language.Translate("<UNIT> per year").Replace("<UNIT>",
                    AutoManager_core.Car.ToLongOdometerUnitString(AutoManager_core.Config.ActiveCar.Unit))
                    + " (" + DateTime.Today.Year + "): "
                    + AutoManager_core.Config.ActiveCar.InterpolationYearString;

                // Both cost labels are filled only when the car can calculate consumption;
                // otherwise they are emptied.
                if (AutoManager_core.Config.ActiveCar.CanCalculateConsumption)
                {
                    this.LBL_avgcostsperfillunit.Text = AutoManager_core.Config.ActiveCar.AverageCostsPerFillUnitString;
                    // The per-route cost is followed by the translated note "fillups only".
                    this.LBL_averagecostsperrouteunit.Text = AutoManager_core.Config.ActiveCar.CostPerRouteStringFillUpOnly + " ("
                        + AutoManager_core.Config.Language.Translate("fillups only") + ")";
                }
                else
                {
                    this.LBL_avgcostsperfillunit.Text = "";
                    this.LBL_averagecostsperrouteunit.Text = "";
                }
            }
            else
            {
                this.LBL_month.Text = "";
                this.LBL_year.Text = "";
                this.LBL_avgcostsperfillunit.Text = "";
                this.LBL_averagecostsperrouteunit.Text = "";
            }

        }
    }
}
