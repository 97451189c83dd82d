using System;
using System.Windows.Forms;
using System.Threading;

namespace AutoManager_WM.Tabs.Fillups
{
    public partial class Fillups_Summary_TABPAGE : UserControl, ITabpage
    {
        private delegate void Refiller_delegate();

        private bool refilling = false;

        public Fillups_Summary_TABPAGE()
        {
            InitializeComponent();
            Refresh();

            Localize();
        }

        public void Localize()
        {
            LBL_header                    .Text = AutoManager_core.Config.Language.Translate("Consumption calculations");
            LBL_FillUp_Amount_text        .Text = AutoManager_core.Config.Language.Translate("Amount")+":";
            LBL_FillUp_Costs_text         .Text = AutoManager_core.Config.Language.Translate("Costs")+":";
            LBL_fillupnum_text            .Text = AutoManager_core.Config.Language.Translate("Count")+":";
            LBL_filluproute_text          .Text = AutoManager_core.Config.Language.Translate("Total distance")+":";
            LBL_curconsump_text           .Text = AutoManager_core.Config.Language.Translate("Current consumption")+":";
            LBL_totalconsum_text          .Text = AutoManager_core.Config.Language.Translate("Total consumption")+":";
            LBL_uncalculable              .Text = AutoManager_core.Config.Language.Translate("Cannot calculate consumption values, since there are no full-refill fill-ups available.");
            LBL_CO2                       .Text = AutoManager_core.Config.Language.Translate("CO2 Emission")+":";
            LBL_CO2overall_text           .Text = "CO2 "+AutoManager_core.Config.Language.Translate("total")+":";
        }

        /// <summary>
        /// Runs on the UI thread only, reached via UpdateRunner's BeginInvoke. The refilling flag keeps a second queued update from overlapping; it is
        /// cleared once a pass completes without an exception, or the passes run out.
        /// </summary>
        private void UpdateMe()
        {
            if (!refilling)
            {
                refilling = true;
                // Retries up to 10 passes while a pass keeps throwing, sleeping 2 seconds after
                // each failure, so the UI thread can block for up to about 20 seconds. After 10
                // failures refilling is cleared, so a later Refresh queues an update again.
                for (int i=0; refilling && i<10; i++)
                    try
                    {
                        if (AutoManager_core.Config.ActiveCar != null)
                        {
                            if (AutoManager_core.Config.ActiveCar.FillUp_Amount > 0) LBL_FillUp_Amount.Text = AutoManager_core.Config.ActiveCar.FillUp_AmountString; else LBL_FillUp_Amount.Text = "-";
                            if (AutoManager_core.Config.ActiveCar.RouteValue > 0) LBL_filluproute.Text = AutoManager_core.Config.ActiveCar.RouteValueString; else LBL_filluproute.Text = "-";

                            if (AutoManager_core.Config.ActiveCar.FillUp_Count > 0)
                            {
                                // Shows the count minus one, then the full count in brackets, e.g.
                                // 5 fill-ups give "4 (5)".
                                LBL_fillupnum.Text = (AutoManager_core.Config.ActiveCar.FillUp_Count - 1) + " (" + AutoManager_core.Config.ActiveCar.FillUp_Count + ")";
                                if (AutoManager_core.Config.ActiveCar.FillUp_Count == 1)
                                {
                                    // With a single fill-up the absolute costs are shown in
                                    // brackets next to FillUp_Costs.
                                    LBL_FillUp_Costs.Text = AutoManager_core.Config.ActiveCar.FillUp_Costs + " (" + AutoManager_core.Config.ActiveCar.FillUp_CostsAbsolute + ")";
                                }
                                else
                                {
                                    LBL_FillUp_Costs.Text = AutoManager_core.Config.ActiveCar.FillUp_Costs + "";
                                }
                            }
                            else
                            {
                                LBL_fillupnum.Text = "0";
                                LBL_FillUp_Costs.Text = "0";
                            }
                            if (AutoManager_core.Config.ActiveCar.CanCalculateConsumption)
                            {
                                LBL_uncalculable.Visible = false;
                                LBL_consumption.Text = AutoManager_core.Config.ActiveCar.OverallAverageConsumptionString();
                                LBL_currentconsumption.Text = AutoManager_core.Config.ActiveCar.GetCurrentConsumptionString();
                            }
                            else
                            {
                                LBL_uncalculable.Text = AutoManager_core.Config.Language.Translate("Cannot calculate consumption values, since there are no full-refill fill-ups available.");
                                LBL_uncalculable.Visible = true;
                            }
                            LBL_CO2_value                 .Text = AutoManager_core.Config.ActiveCar.CO2AverageString;
                            LBL_CO2overall_value          .Text = AutoManager_core.Config.ActiveCar.CO2OverallString;

                        }
                        else
                        {
                            // Shown over the consumption figures; the labels above it keep
                            // their text.
                            LBL_uncalculable.Text = AutoManager_core.Config.Language.Translate("No vehicle available.");
                            LBL_uncalculable.Visible = true;
                        }
                        refilling = false;
                    }
                    catch (Exception)
                    {
                        Thread.Sleep(2000);
                    }
                refilling = false;
            }
        }

        /// <summary>
        /// Also called from the constructor before Localize. Queues a background update only when
        /// none is in progress.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            if (!refilling) ThreadPool.QueueUserWorkItem(UpdateRunner);
        }
        /// <summary>
        /// Runs on a thread-pool thread, so label updates are marshalled to the control's thread
        /// through BeginInvoke.
        /// </summary>
        private void UpdateRunner(object stateInfo)
        {
            // A page without a window yet is updated when it gets one (OnHandleCreated).
            if (!this.IsHandleCreated) return;
            // Posted even where InvokeRequired answers false: while the window is still being
            // made, it does so on a pool thread too.
            Refiller_delegate TMP = new Refiller_delegate(UpdateMe);
            this.BeginInvoke(TMP);
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Refresh();
        }

        /// <summary>
        /// Cycles the standard consumption type mpg (UK) → mpg (US) → km/l → l/100km → mpg (UK) and
        /// redraws. Any other value is left unchanged.
        /// </summary>
        public void SwitchConsumptionType()
        {
            switch (AutoManager_core.Config.StandardConsumptionType)
            {
                case AutoManager_core.Car.ConsumptionTypes.MilesPerGallonUK: AutoManager_core.Config.StandardConsumptionType = AutoManager_core.Car.ConsumptionTypes.MilesPerGallonUS; break;
                case AutoManager_core.Car.ConsumptionTypes.MilesPerGallonUS: AutoManager_core.Config.StandardConsumptionType = AutoManager_core.Car.ConsumptionTypes.KilometersPerLiter; break;
                case AutoManager_core.Car.ConsumptionTypes.KilometersPerLiter: AutoManager_core.Config.StandardConsumptionType = AutoManager_core.Car.ConsumptionTypes.LitersOn100km; break;
                case AutoManager_core.Car.ConsumptionTypes.LitersOn100km: AutoManager_core.Config.StandardConsumptionType = AutoManager_core.Car.ConsumptionTypes.MilesPerGallonUK; break;
            }
            this.Refresh();
        }
    }
}
