/*
 * Drives the main program and its main menu end to end. Each test resets or prepares the stored
 * settings and data through UI, opens the main form on a given tab with UI.WithMainForm, and
 * assigns UI.Answer so that every dialog the menu opens is filled in and confirmed by the test.
 * Config and Data are shared static state: a test reads them after the form closes to check what
 * the menu stored. The tests that reach past the UI helpers use reflection to call the program's
 * entry point, a control's protected mouse handler, or private fields by name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoManager_core;
using AutoManager_WM;
using Xunit;

namespace AutoManager.Tests
{
    /// <summary>
    /// The main program's start and the jobs of its main menu.
    /// </summary>
    public class MainMenuTests
    {
        [Fact]
        public void Start_WithinTheTrialRunsTheMainForm()
        {
            // The settings are reset, sound is turned off and the result is saved first, because
            // the started program reads them from the file and not from memory.
            UI.ResetConfig();
            Config.EffectSoundsEnabled = false;
            Config.Save();
            bool shown = false;
            // Application.Run only returns when its form closes, so this Idle handler closes each
            // visible main form as soon as the message loop goes idle and records that one was
            // shown.
            EventHandler user = (o, e) =>
            {
                foreach (AutoManagerForm f in Application.OpenForms.OfType<AutoManagerForm>().Where(f => f.Visible).ToList())
                {
                    shown = true;
                    f.Close();
                    UI.Forget(f);
                }
            };
            // The handler is removed in finally, so a failing start cannot leave it closing forms
            // in later tests.
            Application.Idle += user;
            try
            {
                // The program's own entry point, without arguments.
                typeof(ProgramStarter).GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Application.Idle -= user;
            }
            Assert.True(shown);
            // The trial path leaves the program unregistered, so the start ran without any
            // registration being stored.
            Assert.False(Config.IsRegistered);
        }

        [Fact]
        public void Register_RefusesAWrongCode()
        {
            UI.FreshCar();
            string message = null;
            // Every dialog opened during the test passes through this one handler, which tells
            // them apart by type or caption.
            Action<Form> answer = f =>
            {
                // Yes on the trial notice leads on to the registration form, where the code is
                // typed on the form's own keypad buttons.
                if (f.Text == "Demoversion")
                    f.DialogResult = DialogResult.Yes;
                else if (f is AutoManager_WM.Register.RegisterForm)
                {
                    // The 20-digit format: user 12, this program's ID 67, type 1, three fields.
                    foreach (char digit in "12671123450010012345")
                        UI.All<Button>(f).Single(b => b.Text == digit.ToString()).PerformClick();
                    UI.All<Button>(f).Single(b => b.Text == "OK").PerformClick();
                    // Cancel after OK closes the registration form once the refusal has been
                    // shown; the refusal message reaches the last branch.
                    UI.All<Button>(f).Single(b => b.Text == "Cancel").PerformClick();
                }
                else
                {
                    // Only the caption is kept, so the assert can tell the refusal from any other
                    // message.
                    message = f.Text;
                    f.Close();
                }
            };
            UI.WithMainForm(0, main => { }, answer);
            Assert.Equal("Failed!", message);
            // The typed code is still stored, in groups of five digits, even though it is refused
            // and IsRegistered stays false.
            Assert.Equal("12671-12345-00100-12345", Config.RegistrationCode);
            Assert.False(Config.IsRegistered);
        }

        [Fact]
        public void SummaryTab_ShowsTheCarsFigures()
        {
            Car car = UI.FreshCar();
            // Two fill-ups of 40 at 60 each, 500 apart on the odometer: 40 over 500 gives the 8
            // l/100km asserted below, and 60 + 60 gives tank costs of 120.
            UI.AddFillup(car, new DateTime(2020, 1, 1), 40, 10000, 60);
            UI.AddFillup(car, new DateTime(2020, 2, 1), 40, 10500, 60);
            // The parking cost is negative, yet the expenses label shows its absolute value of 50,
            // while the balance label keeps the sign: -120 - 50 = -170.
            car.AddCost(new Cost(new Money(-50, Config.StandardCurrency), DateTime.Today, "Parking", "", ""));
            UI.WithMainForm(0, main =>
            {
                // The labels are private fields of a nested tab page, so they are reached through
                // UI.Field one level at a time.
                object page = UI.Field<object>(UI.Field<object>(main, "summary_TAB"), "carSummary_TABPAGE1");
                Assert.Equal("8 l/100km", UI.Field<Label>(page, "LBL_consum_value").Text);
                Assert.Equal(new Money(120, Config.StandardCurrency).ToAbsString(), UI.Field<Label>(page, "LBL_tankkosten_value").Text);
                Assert.Equal(new Money(50, Config.StandardCurrency).ToAbsString(), UI.Field<Label>(page, "LBL_expenses_value").Text);
                Assert.Equal(Money.FormatMoneyLong(new Money(-170, Config.StandardCurrency)), UI.Field<Label>(page, "LBL_saldo").Text);
            });
        }

        [Fact]
        public void VehicleMenu_AddsTheVehicle()
        {
            UI.FreshCar();
            // Index 1 in each combo box stores Diesel and Miles, as the asserts below show;
            // UI.Click with 0 confirms the form.
            Action<Form> answer = f =>
            {
                UI.Field<TextBox>(f, "TB_name").Text = "Polo";
                UI.Field<AutoManager_WM.Controls.NumericTextBox>(f, "TB_odometer").Text = "1234";
                UI.Field<ComboBox>(f, "CB_cartype").SelectedIndex = 1;
                UI.Field<ComboBox>(f, "CB_odotype").SelectedIndex = 1;
                UI.Click(f, 0);
            };
            UI.WithMainForm(0, main =>
            {
                UI.Answer = answer;
                UI.ClickMenu(main, "Menu", "Vehicle", "Add vehicle");
            });
            // The existing car keeps index 0, so the added one is at index 1, and adding it also
            // makes it the active car.
            Car polo = Data.GetCar(1);
            Assert.Equal("Polo", polo.Name);
            Assert.Equal(1234, polo.Odometer);
            Assert.Equal(Car.CarTypes.Diesel, polo.Type);
            Assert.Equal(Car.OdometerUnits.Miles, polo.Unit);
            Assert.Same(polo, Config.ActiveCar);
        }

        [Fact]
        public void SettingsMenu_StoresCurrencyAndVolumeUnit()
        {
            UI.FreshCar();
            Action<Form> answer = f =>
            {
                UI.Field<TextBox>(f, "TB_name").Text = "Swiss franc";
                UI.Field<TextBox>(f, "TB_shortname").Text = "CHF";
                UI.Field<TextBox>(f, "TB_sign").Text = "Fr";
                // Picking imperial gallons also changes the standard consumption type to UK miles
                // per gallon.
                UI.Field<RadioButton>(f, "RAB_impgal").Checked = true;
                UI.Click(f, 0);
            };
            UI.WithMainForm(0, main =>
            {
                UI.Answer = answer;
                UI.ClickMenu(main, "Menu", "Settings", "Program settings");
            });
            Assert.Equal("CHF", Config.StandardCurrency.ShortName);
            // The count stays at 1, so the standard currency is changed in place and not added as
            // a second one.
            Assert.Equal(1, Data.CurrencyCount);
            Assert.Equal(FillUp.VolumeUnits.ImperialGallon, Config.StandardVolumeUnit);
            Assert.Equal(Car.ConsumptionTypes.MilesPerGallonUK, Config.StandardConsumptionType);
        }

        [Fact]
        public void GlobalCategories_AddRenameAndDelete_ARenameReachesTheEntries()
        {
            Car car = UI.FreshCar();
            car.AddCost(new Cost(new Money(-50, Config.StandardCurrency), DateTime.Today, "Ticket", "", "Parking"));
            Action<Form> answer = f =>
            {
                // Any other dialog that appears while the category manager works is a
                // confirmation, answered Yes.
                if (!(f is CategoryManagerForm))
                {
                    f.DialogResult = DialogResult.Yes;
                    return;
                }
                ListView list = UI.Field<ListView>(f, "LV_categorys");
                UI.ClickMenu(f, "Type", "Expenses/Costs");
                UI.ClickMenu(f, "Menu", "Add");
                UI.Field<TextBox>(f, "TB_name").Text = "Parking";
                UI.ClickMenu(f, "Save");
                // The new category must be the only item in the list, so the single entry can then
                // be selected by index 0.
                Assert.Equal("Parking", list.Items.Cast<ListViewItem>().Single().Text);

                list.Items[0].Selected = true;
                UI.ClickMenu(f, "Menu", "Edit");
                UI.Field<TextBox>(f, "TB_name").Text = "Garage";
                UI.ClickMenu(f, "Save");
                // Renaming the category also renames it on the existing cost, which had "Parking"
                // as its category.
                Assert.Equal("Garage", car.GetCost(0).Category);

                list.Items[0].Selected = true;
                UI.ClickMenu(f, "Menu", "Delete");
                Assert.Empty(list.Items);
                UI.ClickMenu(f, "Menu", "Close");
            };
            UI.WithMainForm(0, main =>
            {
                UI.Answer = answer;
                UI.ClickMenu(main, "Menu", "Settings", "Global categories");
            });
            // After the delete there are no cost categories left, but the cost keeps "Garage" as
            // its category.
            Assert.Empty(Data.GetCategoryFilteredList(Category.CategoryTypes.Costs));
            Assert.Equal("Garage", car.GetCost(0).Category);
        }

        [Fact]
        public void VehicleFilter_NarrowsTheCarsFillupsAndTheSummaryFollowsEachFilter()
        {
            Car car = UI.FreshCar();
            int year = DateTime.Today.Year;
            // Two fill-ups fall in last year (costing 50 and 80) and two in this year (60 each);
            // the parking cost of 30 is in last year.
            UI.AddFillup(car, new DateTime(year - 1, 6, 1), 40, 9000, 50);
            UI.AddFillup(car, new DateTime(year - 1, 7, 1), 40, 9500, 80);
            UI.AddFillup(car, new DateTime(year, 1, 1), 40, 10500, 60);
            UI.AddFillup(car, new DateTime(year, 1, 1).AddDays(1), 40, 11000, 60);
            car.AddCost(new Cost(new Money(-30, Config.StandardCurrency), new DateTime(year - 1, 3, 1), "Parking", "", ""));
            int chosen = year;
            // The answer reads chosen when it runs, so changing chosen later makes the next menu
            // call pick another year.
            Action<Form> answer = f =>
            {
                UI.Field<CheckBox>(f, "CB_global").Checked = false;
                UI.Field<CheckBox>(f, "CB_yearfilter").Checked = true;
                UI.Field<ComboBox>(f, "COB_year").SelectedItem = chosen.ToString();
                UI.Click(f, 0);
            };
            UI.WithMainForm(0, main =>
            {
                object page = UI.Field<object>(UI.Field<object>(main, "summary_TAB"), "carSummary_TABPAGE1");
                Func<string[]> figures = () => new[] { UI.Field<Label>(page, "LBL_tankkosten_value").Text, UI.Field<Label>(page, "LBL_expenses_value").Text };
                UI.Answer = answer;
                UI.ClickMenu(main, "Menu", "Vehicle", "Vehicle filter settings");
                Assert.False(car.UseGlobalFilter);
                // With this year's filter, the car shows only this year's two fill-ups, the first
                // at 10500; tank costs 60 + 60 = 120, and there are no expenses.
                Assert.Equal(2, car.FillUp_Count);
                Assert.Equal(10500, car.GetFillup(0).Odometer);
                Assert.Equal(new[] { new Money(120, Config.StandardCurrency).ToAbsString(), new Money(0, Config.StandardCurrency).ToAbsString() }, figures());

                // Last year's filter shows as many fill-ups, with other costs.
                chosen = year - 1;
                UI.ClickMenu(main, "Menu", "Vehicle", "Vehicle filter settings");
                // Last year's filter gives 50 + 80 = 130 in tank costs and the 30 parking cost.
                Assert.Equal(9000, car.GetFillup(0).Odometer);
                Assert.Equal(new[] { new Money(130, Config.StandardCurrency).ToAbsString(), new Money(30, Config.StandardCurrency).ToAbsString() }, figures());

                // Boxes clicked, then Cancel: the car's filter stays as it was.
                UI.Answer = f =>
                {
                    UI.Field<CheckBox>(f, "CB_yearfilter").CheckState = CheckState.Unchecked;
                    UI.Field<CheckBox>(f, "CB_global").CheckState = CheckState.Checked;
                    // UI.Click with 1 closes the dialog without storing the changed boxes.
                    UI.Click(f, 1);
                };
                UI.ClickMenu(main, "Menu", "Vehicle", "Vehicle filter settings");
                Assert.False(car.UseGlobalFilter);
                Assert.Equal(Filter.FilterTypes.Year, car.Filter.Type);
            });
        }

        [Fact]
        public void Restore_LoadsTheChosenBackup()
        {
            UI.FreshCar();
            // A unique name in the temp folder keeps this test's backup file apart from any other
            // file there.
            string file = Path.Combine(Path.GetTempPath(), "restore_" + Guid.NewGuid() + ".AMB");
            File.WriteAllLines(file, new[] {
                "'DorsaVia AutoManager Database'",
                "'VEHICLE';'Polo';'';'';'0';'0';'0';'1'",
                "'VEHICLE';'Passat';'';'';'0';'0';'0';'1'" });
            // The file dialog gets the backup path; any other dialog is a confirmation, answered
            // Yes.
            Action<Form> answer = f =>
            {
                if (!UI.ChooseFile(f, file))
                    f.DialogResult = DialogResult.Yes;
            };
            try
            {
                UI.WithMainForm(0, main =>
                {
                    UI.Answer = answer;
                    UI.ClickMenu(main, "Menu", "Backups", "Restore from file");
                });
            }
            finally
            {
                // The file is deleted in finally, so a failing restore does not leave it behind.
                File.Delete(file);
            }
            // The restore replaces the car made by FreshCar, and the cars appear in the file's
            // order.
            Assert.Equal(new[] { "Polo", "Passat" }, Enumerable.Range(0, Data.CarCount).Select(i => Data.GetCar(i).Name));
        }

        [Fact]
        public void Exit_KeepsTheTabAndTheLanguageForTheNextStart()
        {
            UI.FreshCar();
            // LastTabID starts at 0 and is saved, so a 3 read back later can only come from the
            // tap below.
            Config.LastTabID = 0;
            Config.Save();
            UI.WithMainForm(0, main =>
            {
                // A tap on the fourth item of the tab bar.
                Control bar = UI.Field<Control>(main, "htib");
                // The bar is split into six slots; an x of Width/6*3+1 lies just inside the fourth
                // one, index 3. With a width of 240, for example, that is 40*3+1 = 121.
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 6 * 3 + 1, 1, 0) });
                UI.Answer = f =>
                {
                    f.Controls.OfType<ListBox>().Single().SelectedItem = "IT";
                    f.Controls.OfType<Button>().Single().PerformClick();
                };
                UI.ClickMenu(main, "Menu", "Settings", "Change language");
                UI.ClickMenu(main, "Menu", "Exit");
                Assert.False(main.Visible);
            });
            // Both values are overwritten in memory before Load, so the asserts can only pass if
            // Exit wrote them to the file.
            Config.LastTabID = 0;
            Config.LangID = "EN";
            Config.Load();
            Assert.Equal(3, Config.LastTabID);
            Assert.Equal("IT", Config.LangID);

            // Settings that cannot be written: the program still ends, and says so.
            Config.LangID = "EN";
            // The settings file lies next to the assembly; it is saved before being replaced by a
            // folder of the same name, so that writing it fails.
            string cfg = Path.Combine(Path.GetDirectoryName(typeof(Config).Assembly.Location), "AutoManager.cfg");
            string kept = File.ReadAllText(cfg);
            string told = null;
            File.Delete(cfg);
            Directory.CreateDirectory(cfg);
            try
            {
                UI.WithMainForm(0, main =>
                {
                    // The failure is reported in a dialog whose caption is kept for the assert,
                    // while Exit still hides the main form.
                    UI.Answer = f => { told = f.Text; f.Close(); };
                    UI.ClickMenu(main, "Menu", "Exit");
                    Assert.False(main.Visible);
                });
            }
            finally
            {
                // The folder is removed and the file's content written back even when an assert
                // inside fails, so later tests load normal settings.
                Directory.Delete(cfg);
                File.WriteAllText(cfg, kept);
            }
            Assert.Equal("Error!", told);
        }

        [Fact]
        public void MainMenu_AddsNoEmptyVehicleAndOpensSettingsInTheLanguageChosen()
        {
            UI.FreshCar();
            string saveText = null;
            // Every dialog closes at the end of the handler; the vehicle form first gets a save
            // with its fields still empty.
            Action<Form> answer = f =>
            {
                if (f is AddEditVehicleForm) UI.Click(f, 0);
                if (f is MASPware.Windows.Forms.LanguageChooserDialog)
                {
                    f.Controls.OfType<ListBox>().Single().SelectedItem = "DE";
                    f.Controls.OfType<Button>().Single().PerformClick();
                }
                // The first menu item's text of the settings form shows which language the forms
                // were opened in.
                if (f is SettingsForm) saveText = f.Menu.MenuItems[0].Text;
                f.Close();
            };
            UI.WithMainForm(0, main =>
            {
                UI.Answer = answer;
                // Saved with empty fields: the message is answered, the form closed.
                UI.ClickMenu(main, "Menu", "Vehicle", "Add vehicle");
                // The empty save adds no car, so the count stays at the one made by FreshCar.
                Assert.Equal(1, Data.CarCount);

                UI.ClickMenu(main, "Menu", "Settings", "Program settings");
                Assert.Equal("Save", saveText);
                UI.ClickMenu(main, "Menu", "Settings", "Change language");
                UI.ClickMenu(main, "Menu", "Settings", "Program settings");
                Assert.Equal("Speichern", saveText);
            });
        }
    }
}
