using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoManager_core;
using AutoManager_WM.Controls;
using AutoManager_WM.Tabs.Appointments;
using AutoManager_WM.Tabs.Expenses;
using AutoManager_WM.Tabs.Logbook;
using AutoManager_WM.Tankassistent;
using AutoManager_WM.Tankassistent.Controls;
using Xunit;

namespace AutoManager.Tests
{
    public class MainProgramTests
    {
        private static T Step<T>(Form form) where T : Control
        {
            return form.Controls.OfType<T>().Single();
        }

        [Fact]
        public void RefuellingAssistant_AddsTheFillupAndCancelAddsNone()
        {
            Car car = UI.FreshCar();
            car.AddFillup(new FillUp(DateTime.Today.AddDays(-7), 30, 10000, FillUp.VolumeUnits.Litre, new Money(45, Config.StandardCurrency), FillUp.MoneyModes.OverallCosts, "", true));

            StartForm form = new StartForm();
            Step<DateControl>(form).AddKey(Keys.Enter);
            Step<OdometerControl>(form).Value = 10500;
            Step<OdometerControl>(form).AddKey(Keys.Enter);
            Step<AmountControl>(form).AddValue("40");
            Step<AmountControl>(form).AddKey(Keys.Enter);
            Step<MoneyControl>(form).Value = 1.5;
            Step<MoneyControl>(form).AddKey(Keys.Enter);

            Assert.Equal(2, car.FillUp_CountUF);
            FillUp added = car.GetFillupUnfiltered(1);
            Assert.Equal(60, added.OverallCosts.Value, 6);
            Assert.True(added.FullRefill);
            Assert.Equal(8.0, car.GetCurrentConsumption(Car.ConsumptionTypes.LitersOn100km), 6);

            form = new StartForm();
            Step<DateControl>(form).AddKey(Keys.Enter);
            Step<OdometerControl>(form).AddKey(Keys.Escape);
            Assert.Equal(2, car.FillUp_CountUF);
        }

        [Fact]
        public void FillupsList_ChangesTheRowChosenAndListsEveryFillup()
        {
            Car car = UI.FreshCar();
            for (int i = 0; i < 3; i++)
                car.AddFillup(new FillUp(new DateTime(2020, 1 + i, 1), 40, 10000 + 500 * i, FillUp.VolumeUnits.Litre, new Money(60, Config.StandardCurrency), FillUp.MoneyModes.OverallCosts, "", true));
            AutoManager_WM.AutoManagerForm main = UI.MainForm(1);
            try
            {
                UI.ClickMenu(main, "Fill-Ups", "List view");
                object list = UI.Field<object>(UI.Field<object>(main, "fillups_TAB"), "tp_ListViewer");
                DataGrid grid = UI.Field<DataGrid>(list, "DG");
                Func<string[]> odometers = () => ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => (string)r[1]).ToArray();
                UI.WaitFor(() => grid.DataSource != null && odometers().Length == 3);

                // The list is rebuilt while the question is open, as the main window refreshes.
                bool answered = false;
                object before = null;
                UI.Answer = f =>
                {
                    if (answered) return;
                    answered = true;
                    UI.WaitFor(() => UI.Field<object>(list, "dt") != before && !UI.Field<bool>(list, "refilling"));
                    if (f is AutoManager_WM.Tabs.Fillups.Fillups_AddEdit_Form)
                    {
                        UI.Field<NumericTextBox>(f, "TB_FillUp_Amount").DecimalValue = 22;
                        UI.Click(f, 0);
                    }
                    else
                        f.DialogResult = DialogResult.Yes;
                };
                grid.CurrentRowIndex = 1;
                before = UI.Field<object>(list, "dt");
                UI.Field<MenuItem>(list, "CMI_delete").PerformClick();
                Assert.Equal(new double[] { 10000, 11000 }, Enumerable.Range(0, car.FillUp_CountUF).Select(i => car.GetFillupUnfiltered(i).Odometer));

                UI.WaitFor(() => odometers().Length == 2);
                answered = false;
                grid.CurrentRowIndex = 1;
                before = UI.Field<object>(list, "dt");
                UI.Field<MenuItem>(list, "CMI_edit").PerformClick();
                Assert.Equal(22, car.GetFillupUnfiltered(0).Value);
                UI.WaitFor(() => odometers().Length == 2 && !UI.Field<bool>(list, "refilling"));
                Assert.Equal(new[] { "11000 km", "10000 km" }, odometers());
            }
            finally
            {
                UI.Answer = f => f.Close();
                main.Close();
            }
        }

        [Fact]
        public void MainMenu_DisposesItsDialogsAndOpensSettingsInTheLanguageChosen()
        {
            UI.FreshCar();
            AutoManager_WM.AutoManagerForm main = UI.MainForm(0);
            var answering = new System.Collections.Generic.HashSet<Form>();
            string saveText = null;
            UI.Answer = f =>
            {
                if (!answering.Add(f)) return;
                if (f is AutoManager_WM.AddEditVehicleForm) UI.Click(f, 0);
                if (f is MASPware.Windows.Forms.LanguageChooserDialog)
                {
                    f.Controls.OfType<ListBox>().Single().SelectedItem = "DE";
                    f.Controls.OfType<Button>().Single().PerformClick();
                }
                if (f is AutoManager_WM.SettingsForm) saveText = f.Menu.MenuItems[0].Text;
                f.Close();
                answering.Remove(f);
            };
            try
            {
                // Saved with empty fields: the message is answered, the form closed.
                UI.ClickMenu(main, "Menu", "Vehicle", "Add vehicle");
                Assert.Equal(1, Data.CarCount);
                GC.Collect();
                GC.WaitForPendingFinalizers();

                UI.ClickMenu(main, "Menu", "Settings", "Program settings");
                Assert.Equal("Save", saveText);
                UI.ClickMenu(main, "Menu", "Settings", "Change language");
                UI.ClickMenu(main, "Menu", "Settings", "Program settings");
                Assert.Equal("Speichern", saveText);
            }
            finally
            {
                UI.Answer = f => f.Close();
                main.Close();
            }
        }

        [Fact]
        public void RefuellingProgram_ChooserStartsOnACarAndAnEmptyStepStays()
        {
            UI.ResetConfig();
            Config.ActiveCarID = -1;
            Config.Save();
            string db = Path.Combine(Path.GetDirectoryName(typeof(Config).Assembly.Location), Data.dbfilename);
            File.WriteAllLines(db, new[] {
                "'DorsaVia AutoManager Database'",
                "'VEHICLE';'Golf';'';'';'0';'0';'0';'1'",
                "'VEHICLE';'Polo';'';'';'0';'0';'0';'1'" });
            string chosen = null;
            int stepAfterEmptyEnter = -1;
            UI.Answer = f =>
            {
                chosen = UI.Field<Label>(f, "LBL_carname").Text;
                f.Close();
            };
            EventHandler assistant = (o, e) =>
            {
                foreach (StartForm f in Application.OpenForms.OfType<StartForm>().Where(f => f.Visible).ToList())
                {
                    Step<DateControl>(f).AddKey(Keys.Enter);
                    Step<OdometerControl>(f).AddKey(Keys.Enter);
                    stepAfterEmptyEnter = UI.Field<int>(f, "step");
                    Step<OdometerControl>(f).AddKey(Keys.Escape);
                }
            };
            Application.Idle += assistant;
            try
            {
                AutoManager_WM.Program.RunFillUpAdder();
            }
            finally
            {
                Application.Idle -= assistant;
                UI.Answer = f => f.Close();
                File.Delete(db);
            }
            Assert.Equal("Golf", chosen);
            Assert.Equal(1, stepAfterEmptyEnter);
            Assert.Equal(0, Data.GetCar(0).FillUp_CountUF);
        }

        [Fact]
        public void ExpenseForm_AddsEditsAndDuplicatesAMonthlySeries()
        {
            Car car = UI.FreshCar();
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2);
            Expenses_AddEdit_Form form = new Expenses_AddEdit_Form();
            UI.Field<TextBox>(form, "TB_title").Text = "Garage";
            UI.Field<MoneySelector_CTRL>(form, "MS").Value = 80;
            Schedule_CTRL schedule = UI.Field<Schedule_CTRL>(form, "SC");
            schedule.SetDue(true, first, 0);
            schedule.Repetition = new Repetition(Repetition.RepetitionModes.Monthly, 0, false, 0, false, DateTime.Today);
            UI.Click(form, 0);

            Cost[] costs = car.GetDateCosts();
            Assert.Equal(4, costs.Length);
            Assert.All(costs, c => Assert.Equal(-80, c.Money.Value));

            form = new Expenses_AddEdit_Form(costs[0].ID, false);
            UI.Field<TextBox>(form, "TB_title").Text = "Rent";
            UI.Click(form, 0);
            costs = car.GetDateCosts();
            Assert.Equal(4, costs.Length);
            Assert.All(costs, c => Assert.Equal("Rent", c.Title));

            // The copy is a series of its own; as an income it counts up to today.
            form = new Expenses_AddEdit_Form(costs[0].ID, true);
            UI.Field<RadioButton>(form, "RAB_income").Checked = true;
            UI.Click(form, 0);
            Assert.Equal(8, car.Cost_Count);
            Assert.Equal(240, car.Cost_Income.Value, 6);
            Assert.Equal(-240, car.Cost_Expenses.Value, 6);
        }

        [Fact]
        public void AppointmentForm_RepeatsByDistanceAndEditsOneEntryAlone()
        {
            Car car = UI.FreshCar();
            Appointments_AddEdit_Form form = new Appointments_AddEdit_Form();
            UI.Field<TextBox>(form, "TB_title").Text = "Service";
            Schedule_CTRL schedule = UI.Field<Schedule_CTRL>(form, "SC");
            schedule.SetDue(false, DateTime.Today, 5000);
            schedule.Repetition = new Repetition(Repetition.RepetitionModes.Odometerly, 15000, false, 0, false, DateTime.Today);
            UI.Click(form, 0);

            Appointment[] apps = car.GetOdometerAppointments();
            Assert.Equal(new double[] { 5000, 20000 }, apps.Select(a => a.Odometer));

            form = new Appointments_AddEdit_Form(apps[1].ID);
            UI.Field<TextBox>(form, "TB_title").Text = "Big service";
            UI.Click(form, 0);
            apps = car.GetOdometerAppointments();
            Assert.Equal(2, apps.Length);
            Assert.Equal("Service", apps.Single(a => a.Odometer == 5000).Title);
            Assert.Equal("Big service", apps.Single(a => a.Odometer == 20000).Title);
        }

        [Fact]
        public void LogbookForm_StartsAndClosesATravel()
        {
            Car car = UI.FreshCar();
            Logbook_AddEdit_Form form = new Logbook_AddEdit_Form();
            UI.Field<TextBox>(form, "TB_purpose").Text = "Customer";
            UI.Field<TextBox>(form, "TB_start_name").Text = "Home";
            UI.Click(form, 0);
            Assert.Equal(10000, car.LogBook.GetActiveEntries().Single().start_odometer);

            form = new Logbook_AddEdit_Form(0);
            UI.Field<NumericTextBox>(form, "TB_end_odometer").DecimalValue = 10120;
            UI.Field<TextBox>(form, "TB_end_name").Text = "Office";
            UI.Click(form, 0);
            LogBookEntry travel = car.LogBook.GetClosedEntries().Single();
            Assert.Equal(120, travel.end_odometer - travel.start_odometer);
            Assert.Equal("Office", travel.end_name);

            // The list's return trip opens the form pre-filled; the user saves it.
            Form host = new Form();
            Logbook_Overview_TABPAGE overview = new Logbook_Overview_TABPAGE();
            host.Controls.Add(overview);
            host.Show();
            UI.Answer = f => UI.Click(f, 0);
            try
            {
                UI.Field<MenuItem>(overview, "CMI_returntrip").PerformClick();
            }
            finally
            {
                UI.Answer = f => f.Close();
                host.Close();
            }
            LogBookEntry back = car.LogBook.GetActiveEntries().Single();
            Assert.Equal("Office", back.start_name);
            Assert.Equal("Home", back.end_name);
            Assert.Equal(10120, back.start_odometer);
        }

        [Fact]
        public void CsvImport_AddsTheFileLinesAsFillups()
        {
            Car car = UI.FreshCar();
            string file = Path.Combine(Path.GetTempPath(), "import_" + Guid.NewGuid() + ".csv");
            File.WriteAllLines(file, new[] { "2020-01-01;10000;40;60;1", "2020-02-01;10500;40;60;1", "broken;line" });
            AutoManager_WM.CSVImportForm form = new AutoManager_WM.CSVImportForm();
            form.SetFilename(file);
            form.Show();
            UI.Click(form, 0);
            File.Delete(file);

            Assert.Equal(2, car.FillUp_CountUF);
            Assert.Equal(8.0, car.GetCurrentConsumption(Car.ConsumptionTypes.LitersOn100km), 6);
        }

        [Fact]
        public void Checklist_ListsTheItemsAddedThroughItsForm()
        {
            UI.FreshCar();
            AutoManager_WM.Tabs.Checklist.Checklist_TAB tab = new AutoManager_WM.Tabs.Checklist.Checklist_TAB();
            AutoManager_WM.Tabs.Checklist.Checklist_AddEdit_Form form = new AutoManager_WM.Tabs.Checklist.Checklist_AddEdit_Form();
            UI.Field<TextBox>(form, "TB_title").Text = "Tyres";
            UI.Click(form, 0);
            Config.ActiveCar.AddCategory(new Category("Winter", Category.CategoryTypes.CheckList, 0, false));
            tab.Refresh();
            object overview = UI.Field<object>(tab, "tp_Overview");
            ComboBox categories = UI.Field<ComboBox>(overview, "COB_cat");
            categories.SelectedIndex = 1;
            Assert.Empty(UI.Field<ListView>(overview, "LV").Items);
            categories.SelectedIndex = 0;
            Assert.Equal("Tyres", UI.Field<ListView>(overview, "LV").Items.Cast<ListViewItem>().Single().Text);
        }

        [Fact]
        public void VehicleForm_AddsTheVehicleAndRefusesOneWithoutOdometer()
        {
            UI.FreshCar();
            AutoManager_WM.AddEditVehicleForm form = new AutoManager_WM.AddEditVehicleForm();
            UI.Field<TextBox>(form, "TB_name").Text = "Polo";
            UI.Click(form, 0);
            Assert.Equal(1, Data.CarCount);

            UI.Field<AutoManager_WM.Controls.NumericTextBox>(form, "TB_odometer").Text = "1234";
            UI.Field<ComboBox>(form, "CB_cartype").SelectedIndex = 1;
            UI.Field<ComboBox>(form, "CB_odotype").SelectedIndex = 1;
            UI.Click(form, 0);
            Car polo = Data.GetCar(1);
            Assert.Equal("Polo", polo.Name);
            Assert.Equal(1234, polo.Odometer);
            Assert.Equal(Car.CarTypes.Diesel, polo.Type);
            Assert.Equal(Car.OdometerUnits.Miles, polo.Unit);
        }

        [Fact]
        public void SettingsForm_StoresCurrencyAndVolumeUnit()
        {
            UI.FreshCar();
            AutoManager_WM.SettingsForm form = new AutoManager_WM.SettingsForm();
            UI.Field<TextBox>(form, "TB_name").Text = "Swiss franc";
            UI.Field<TextBox>(form, "TB_shortname").Text = "CHF";
            UI.Field<TextBox>(form, "TB_sign").Text = "Fr";
            UI.Field<RadioButton>(form, "RAB_impgal").Checked = true;
            UI.Click(form, 0);
            Assert.Equal("CHF", Config.StandardCurrency.ShortName);
            Assert.Equal(1, Data.CurrencyCount);
            Assert.Equal(FillUp.VolumeUnits.ImperialGallon, Config.StandardVolumeUnit);
            Assert.Equal(Car.ConsumptionTypes.MilesPerGallonUK, Config.StandardConsumptionType);
        }
    }
}
