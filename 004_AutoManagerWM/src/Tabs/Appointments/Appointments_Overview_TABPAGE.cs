/*
 * Shows the active car's next appointments in two lists, one by date and one by odometer, with at
 * most three entries each. Refresh clears and rebuilds both lists from the active car. Localize
 * retranslates the three captions. The Resize handler gives the date list half of the height left
 * below the header, and the odometer list takes the rest. The constructor fills the lists once, so
 * with no active car at that point they stay empty until Refresh runs again.
 */
using System;
using System.Windows.Forms;

namespace AutoManager_WM.Tabs.Appointments
{
    public partial class Appointments_Overview_TABPAGE : System.Windows.Forms.UserControl, ITabpage
    {
        public Appointments_Overview_TABPAGE()
        {
            InitializeComponent();
            // Fills the lists right away so the page shows data without an outside Refresh call.
            this.Refresh();
        }

        public void Localize()
        {
            this.LBL_header.Text = AutoManager_core.Config.Language.Translate("Upcoming appointments");
            this.LBL_appdate.Text = AutoManager_core.Config.Language.Translate("Appointments by date");
            this.LBL_appodo.Text = AutoManager_core.Config.Language.Translate("Appointments by odometer");
        }

        public override void Refresh()
        {
            base.Refresh();

            // With no active car, neither list is cleared, so any earlier entries stay on screen.
            if (AutoManager_core.Config.ActiveCar != null)
            {
                //		date
                AutoManager_core.Appointment[] apps = AutoManager_core.Config.ActiveCar.GetDateAppointments(true);
                this.LB_dateapps.Items.Clear();
                if (apps.Length == 0)
                {
                    this.LB_dateapps.Items.Add("- " + AutoManager_core.Config.Language.Translate("No upcoming appointments") + " -");
                }
                else
                {
                    // The loop stops after index 2 or at the last element, so at most three
                    // appointments are listed: five give indexes 0–2, two give 0–1.
                    for (int i = 0; true; i++)
                    {
                        TimeSpan time = apps[i].DateTime.Date - System.DateTime.Today;
                        string label = "";
                        // Both sides are dates, so Days counts whole calendar days. A past
                        // appointment gives a negative value and an empty label.
                        if (time.Days == 0)
                            label = "[" + AutoManager_core.Config.Language.Translate("Today") + "]";
                        if (time.Days == 1)
                            label = "[1 " + AutoManager_core.Config.Language.Translate("Day") + "]";
                        if (time.Days > 1)
                            label = "[" + time.Days + " " + AutoManager_core.Config.Language.Translate("Days") + "]";
                        this.LB_dateapps.Items.Add(label + " " + apps[i].Title + " (" + apps[i].DateTime.ToShortDateString() + ")");
                        if (i == 2) break;
                        if (i >= apps.Length - 1) break;
                    }
                }
                //		odo
                apps = AutoManager_core.Config.ActiveCar.GetOdometerAppointments(true);
                this.LB_odoapps.Items.Clear();
                if (apps.Length == 0)
                {
                    this.LB_odoapps.Items.Add("- " + AutoManager_core.Config.Language.Translate("No upcoming appointments") + " -");
                }
                else
                {
                    for (int i = 0; true; i++)
                    {
                        // An appointment at 15000 with the odometer at 14200 gives a label of
                        // "[800 " plus the short unit string and "]".
                        double diff = apps[i].Odometer - AutoManager_core.Config.ActiveCar.CurrentOdometer;
                        string label = "[" + diff + " " + AutoManager_core.Car.ToShortOdometerUnitString(AutoManager_core.Config.ActiveCar.Unit) + "]";
                        this.LB_odoapps.Items.Add(label + " " + apps[i].Title + " (" + AutoManager_core.Car.OdometerToString(apps[i].Odometer, AutoManager_core.Config.ActiveCar.Unit) + ")");
                        if (i == 2) break;
                        if (i >= apps.Length - 1) break;
                    }
                }

            }
        }

        private void Appointments_Overview_TABPAGE_Resize(object sender, EventArgs e)
        {
            // With height 296, buffers 5 and 5 and header 16, integer division gives
            // (296-5-5-16)/2 = 135 for the date panel.
            this.PNL_date_container.Height = (this.Height - this.PNL_buffer_top.Height - this.PNL_buffer_bottom.Height - this.LBL_header.Height) / 2;
        }

    } //end class
} //end ns
