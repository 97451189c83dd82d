/*
 * Shows the active car's summary: saldo, average consumption, cost per route, CO2 average and the
 * fill-up, income and expense totals, under translated captions. The constructor builds the
 * controls, sets the captions with Localize, then fills the values with Refresh. Refresh reads
 * Config.ActiveCar on every call and puts "-" in each value label when no car is active.
 */
using System.Windows.Forms;
using System.Drawing;

using AutoManager_core;
namespace AutoManager_WM.Tabs.Summary {
	/// <summary>
	/// Summary of active car usage and costs.
	/// </summary>
	public partial class CarSummary_TABPAGE : UserControl,ITabpage {
		public CarSummary_TABPAGE() {
			InitializeComponent();
			this.Localize();
			this.Refresh();
		}
		public override void Refresh() {
			base.Refresh();
			Money saldo;
			if (Config.ActiveCar != null) {
				// Saldo is Cost_Saldo minus fill-up costs, in the standard currency; for example,
				// 500 minus 320 gives 180, which turns the label green.
				saldo = new Money(Config.ActiveCar.Cost_Saldo.Value - Config.ActiveCar.FillUp_CostsAbsolute.Value, Config.StandardCurrency);
				if (saldo.Value < 0) LBL_saldo.ForeColor = Color.Red;
				else if (saldo.Value > 0) LBL_saldo.ForeColor = Color.Green;
				else LBL_saldo.ForeColor = Color.Black;
				LBL_saldo.Text = Money.FormatMoneyLong(saldo);
				LBL_consum_value.Text = Config.ActiveCar.OverallAverageConsumptionString();
				LBL_km.Text = Config.ActiveCar.CostPerRouteString;
				LBL_kmco2.Text = "CO2 " + Config.ActiveCar.CO2AverageString;
				LBL_tankkosten_value.Text = Config.ActiveCar.FillUp_CostsAbsolute.ToAbsString();
				LBL_income_value.Text = Config.ActiveCar.Cost_Income.ToAbsString();
				LBL_expenses_value.Text = Config.ActiveCar.Cost_Expenses.ToAbsString();
			}
			else {
				// With no active car, every value label goes back to "-".
				LBL_saldo.Text = "-"; 
				LBL_consum_value.Text = "-"; 
				LBL_km.Text = "-";
				LBL_kmco2.Text = "-";
				LBL_tankkosten_value.Text = "-";
				LBL_income_value.Text = "-";
				LBL_expenses_value.Text = "-"; 
			}
		}
		public void Localize() {
			// Each caption is the translation of a fixed key with a colon added, so calling
			// Localize again replaces the captions.
			LBL_saldo_name.Text = Config.Language.Translate("Saldo") + ":";
			LBL_expenses.Text = Config.Language.Translate("Expenses") + ":";
			LBL_incomes.Text = Config.Language.Translate("Incomes") + ":";
			LBL_tankkosten.Text = Config.Language.Translate("Fill-up costs") + ":";
		}
	}
}
