/*
 * Drives the fill-up, expense, appointment, logbook and checklist tabs, as well as the standalone
 * refuelling program and the CSV import. Each test builds a car with UI.FreshCar, opens the main
 * form on the tab it tests, and answers the dialogs through UI.Answer. Lists that are rebuilt in
 * the background are checked through UI.WaitFor on private fields. Results are read back from the
 * car (mostly through its unfiltered accessors) and from the grid's DataTable. UI.GridKeys then
 * sends keys to a grid that has just shrunk or emptied, to check that it still takes them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoManager_core;
using AutoManager_WM.Controls;
using AutoManager_WM.Tabs.Appointments;
using AutoManager_WM.Tabs.Expenses;
using AutoManager_WM.Tankassistent;
using AutoManager_WM.Tankassistent.Controls;
using Xunit;

namespace AutoManager.Tests
{
    public class MainProgramTests
    {
        /// <summary>
        /// Each step control of the assistant appears once on its form, and Single throws when it
        /// is missing or appears twice.
        /// </summary>
        private static T Step<T>(Form form) where T : Control
        {
            return form.Controls.OfType<T>().Single();
        }

        [Fact]
        public void RefuellingAssistant_FromTheFillupsMenuAddsTheFillup()
        {
            Car car = UI.FreshCar();
            UI.AddFillup(car, DateTime.Today.AddDays(-7), 30, 10000, 45);
            Action<Form> answer = f =>
            {
                // Enter on the date keeps its default and moves on; the odometer, amount and price
                // are each set and then confirmed with Enter.
                if (f is StartForm)
                {
                    Step<DateControl>(f).AddKey(Keys.Enter);
                    Step<OdometerControl>(f).Value = 10500;
                    Step<OdometerControl>(f).AddKey(Keys.Enter);
                    Step<AmountControl>(f).AddValue("40");
                    Step<AmountControl>(f).AddKey(Keys.Enter);
                    Step<MoneyControl>(f).Value = 1.5;
                    Step<MoneyControl>(f).AddKey(Keys.Enter);
                }
                f.Close();
            };
            UI.WithMainForm(1, main =>
            {
                UI.Answer = answer;
                UI.ClickMenu(main, "Fill-Ups", "Add fillup");
                // The stored fill-up comes after the one from a week ago, at unfiltered index 1,
                // and its total is 40 × 1.5 = 60.
                Assert.Equal(2, car.FillUp_CountUF);
                FillUp added = car.GetFillupUnfiltered(1);
                Assert.Equal(60, added.OverallCosts.Value, 6);
                Assert.True(added.FullRefill);
            });
        }

        [Fact]
        public void FillupsList_AddsAndChangesTheRowChosen()
        {
            Car car = UI.FreshCar();
            // The odometers are 9500 + 500 × month: 10000, 10500 and 11500, which leaves a gap in
            // March for the fill-up added below.
            foreach (int month in new[] { 1, 2, 4 })
                UI.AddFillup(car, new DateTime(2020, month, 1), 40, 9500 + 500 * month, 60);
            Func<double[]> stored = () => Enumerable.Range(0, car.FillUp_CountUF).Select(i => car.GetFillupUnfiltered(i).Odometer).ToArray();
            UI.WithMainForm(1, main =>
            {
                UI.ClickMenu(main, "Fill-Ups", "List view");
                Control list = UI.Field<Control>(UI.Field<object>(main, "fillups_TAB"), "tp_ListViewer");
                DataGrid grid = UI.Field<DataGrid>(list, "DG");
                // The second column of each row holds the odometer as text with its unit, for
                // example "10000 km".
                Func<string[]> odometers = () => ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => (string)r[1]).ToArray();
                // The list is filled while its refilling flag is set, so a false flag means the
                // rows are complete.
                Func<bool> refilled = () => !UI.Field<bool>(list, "refilling");
                UI.WaitFor(() => grid.DataSource != null && odometers().Length == 3);

                // The add form, opened from the list.
                UI.Answer = f =>
                {
                    UI.Field<DateTimePicker>(f, "DTP").Value = new DateTime(2020, 3, 1);
                    UI.Field<NumericTextBox>(f, "TB_odometer").DecimalValue = 11000;
                    UI.Field<NumericTextBox>(f, "TB_FillUp_Amount").DecimalValue = 40;
                    UI.Field<MoneySelector_CTRL>(f, "MS").Value = 60;
                    UI.Click(f, 0);
                };
                UI.Field<MenuItem>(list, "CMI_add").PerformClick();
                UI.WaitFor(() => odometers().Length == 4);
                // The list shows the newest first, and the March fill-up at 11000 falls between
                // February and April.
                Assert.Equal(new[] { "11500 km", "11000 km", "10500 km", "10000 km" }, odometers());

                // The list is rebuilt while a dialog is open, as the main window refreshes.
                object before = null;
                UI.Answer = f =>
                {
                    // The handler does not answer until dt has been replaced and filled, so the
                    // asserts see the list rebuilt while the dialog was open.
                    UI.WaitFor(() => UI.Field<object>(list, "dt") != before && refilled());
                    if (f is AutoManager_WM.Tabs.Fillups.Fillups_AddEdit_Form)
                    {
                        UI.Field<NumericTextBox>(f, "TB_FillUp_Amount").DecimalValue = 22;
                        UI.Click(f, 0);
                    }
                    else
                        f.DialogResult = DialogResult.Yes;
                };
                // The bottom row deleted, a key moves among the rows left.
                grid.CurrentRowIndex = 3;
                before = UI.Field<object>(list, "dt");
                UI.Field<MenuItem>(list, "CMI_delete").PerformClick();
                Assert.Equal(new double[] { 10500, 11000, 11500 }, stored());
                UI.WaitFor(() => odometers().Length == 3 && refilled());
                UI.GridKeys(grid, Keys.Down);

                // Row 2 of the three left is 10500 km, which is the first fill-up in date order,
                // so its amount of 22 shows at unfiltered index 0.
                grid.CurrentRowIndex = 2;
                before = UI.Field<object>(list, "dt");
                UI.Field<MenuItem>(list, "CMI_edit").PerformClick();
                Assert.Equal(22, car.GetFillupUnfiltered(0).Value);
                UI.WaitFor(() => odometers().Length == 3 && refilled());
                Assert.Equal(new[] { "11500 km", "11000 km", "10500 km" }, odometers());

                // A filter window emptied by a delete: Delete on the empty list finds no
                // fill-up, and those on both sides of the window stay.
                car.UseGlobalFilter = false;
                // Only the March fill-up at 11000 falls in this window; once it is deleted, the
                // list is empty.
                car.Filter = new Filter { Type = Filter.FilterTypes.Blockfiltered, StartFilter = new DateTime(2020, 3, 1), EndFilter = new DateTime(2020, 3, 31) };
                list.Refresh();
                UI.WaitFor(() => odometers().SequenceEqual(new[] { "11000 km" }) && refilled());
                UI.Answer = f => f.DialogResult = DialogResult.Yes;
                UI.Field<MenuItem>(list, "CMI_delete").PerformClick();
                UI.WaitFor(() => odometers().Length == 0 && refilled());
                // Delete on the empty list removes nothing, which the stored odometers 10500 and
                // 11500 confirm.
                UI.Field<MenuItem>(list, "CMI_delete").PerformClick();
                Assert.Equal(new double[] { 10500, 11500 }, stored());
                UI.GridKeys(grid, Keys.Down, Keys.Up, Keys.Tab, Keys.Return);
            });
        }

        [Fact]
        public void FillupsGraph_DrawsEqualValuesAsPointsAndOneFillupsPrice()
        {
            Car car = UI.FreshCar();
            // Three fill-ups of 35, each 500 further on, give equal consumption for the second and
            // the third.
            for (int i = 0; i < 3; i++)
                UI.AddFillup(car, new DateTime(2020, 1 + i, 1), 35, 10000 + 500 * i, 50);
            UI.WithMainForm(1, main =>
            {
                UI.ClickMenu(main, "Fill-Ups", "Graph (consumption)");
                Control graph = UI.Field<Control>(UI.Field<object>(main, "fillups_TAB"), "tp_GraphicalViewer");
                Func<System.Drawing.Point[]> points = () => UI.Field<System.Drawing.Point[]>(graph, "ConvertedPoints");
                // lastCount shows how many values the graph last drew, so waiting for it means the
                // converted points are ready.
                UI.WaitFor(() => UI.Field<int>(graph, "lastCount") == 3);
                // The first fill-up has no consumption; the two equal ones lie on the page.
                Assert.All(points().Skip(1), p => Assert.InRange(p.Y, 0, graph.Height));

                // One fill-up's price: its point is drawn, with no line.
                car.UseGlobalFilter = false;
                // A window from 1 February to 1 February holds only the second fill-up, so the
                // price graph has a single point.
                car.Filter = new Filter { Type = Filter.FilterTypes.Blockfiltered, StartFilter = new DateTime(2020, 2, 1), EndFilter = new DateTime(2020, 2, 1) };
                UI.ClickMenu(main, "Fill-Ups", "Graph (fuel price)");
                UI.WaitFor(() => UI.Field<int>(graph, "lastCount") == 1);
                Assert.InRange(points().Single().X, 0, graph.Width);
                Assert.InRange(points().Single().Y, 0, graph.Height);
            });
        }

        [Fact]
        public void RefuellingProgram_ChooserStartsOnACarAndAnEmptyStepStays()
        {
            UI.ResetConfig();
            // With no active car, the program first asks for a car, and the answer records the
            // name it offers.
            Config.ActiveCarID = -1;
            Config.Save();
            // The database file is written next to the assembly, where the program reads it, and
            // deleted in finally.
            string db = Path.Combine(Path.GetDirectoryName(typeof(Config).Assembly.Location), Data.dbfilename);
            File.WriteAllLines(db, new[] {
                "'DorsaVia AutoManager Database'",
                "'VEHICLE';'Golf';'';'';'0';'0';'0';'1'",
                "'VEHICLE';'Polo';'';'';'0';'0';'0';'1'" });
            string chosen = null;
            int stepAfterPartDate = -1, stepAfterEmptyEnter = -1;
            UI.Answer = f =>
            {
                chosen = UI.Field<Label>(f, "LBL_carname").Text;
                f.Close();
            };
            // The assistant is shown by the program's own loop, so this Idle handler drives it
            // through its steps and then leaves with Escape.
            EventHandler assistant = (o, e) =>
            {
                foreach (StartForm f in Application.OpenForms.OfType<StartForm>().Where(f => f.Visible).ToList())
                {
                    DateControl date = Step<DateControl>(f);
                    // A date with only the digit 2 typed is not accepted, so Enter leaves the step
                    // at 0.
                    date.AddKey(Keys.D2);
                    date.AddKey(Keys.Enter);
                    stepAfterPartDate = UI.Field<int>(f, "step");
                    date.Value = DateTime.Today;
                    date.AddKey(Keys.Enter);
                    // Enter on an empty odometer keeps the assistant on step 1.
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
                // Any dialog that is still open after the run is then closed by UI.Answer.
                UI.Answer = f => f.Close();
                File.Delete(db);
            }
            // The chooser offers the first car in the file, Golf.
            Assert.Equal("Golf", chosen);
            Assert.Equal(0, stepAfterPartDate);
            Assert.Equal(1, stepAfterEmptyEnter);
            // Leaving with Escape stores no fill-up.
            Assert.Equal(0, Data.GetCar(0).FillUp_CountUF);
        }

        [Fact]
        public void ExpensesTab_AddsEditsAndDuplicatesASeries()
        {
            Car car = UI.FreshCar();
            // The series starts on the first of the month two months back and repeats monthly up
            // to today, which gives three entries of 80, or -240 in all.
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2);
            Action<Form> answer = f =>
            {
                UI.Field<TextBox>(f, "TB_title").Text = "Garage";
                UI.Field<MoneySelector_CTRL>(f, "MS").Value = 80;
                Schedule_CTRL schedule = UI.Field<Schedule_CTRL>(f, "SC");
                schedule.SetDue(true, first, 0);
                schedule.Repetition = new Repetition(Repetition.RepetitionModes.Monthly, 0, false, 0, false, DateTime.Today);
                UI.Click(f, 0);
            };
            UI.WithMainForm(2, main =>
            {
                UI.Answer = answer;
                UI.ClickMenu(main, "Expenses", "Add expense");
                Cost master = car.GetCost(0);
                Assert.Equal("Garage", master.Title);
                // The amount is typed as 80 but stored as -80, an expense.
                Assert.Equal(-80, master.Money.Value);
                Assert.Equal(Repetition.RepetitionModes.Monthly, master.Repetition.Mode);

                // The list edits the whole series (No) and duplicates an entry as an income.
                UI.ClickMenu(main, "Expenses", "Listview (by date)");
                object list = UI.Field<object>(UI.Field<object>(main, "expenses_TAB"), "listviewer_TP");
                UI.Answer = f =>
                {
                    if (f is Expenses_AddEdit_Form)
                    {
                        UI.Field<TextBox>(f, "TB_title").Text = "Rent";
                        UI.Click(f, 0);
                    }
                    else
                        f.DialogResult = DialogResult.No;
                };
                UI.Field<MenuItem>(list, "CMI_edit").PerformClick();
                Assert.All(car.GetDateCosts(), c => Assert.Equal("Rent", c.Title));

                UI.Answer = f =>
                {
                    UI.Field<RadioButton>(f, "RAB_income").Checked = true;
                    UI.Click(f, 0);
                };
                DataGrid grid = UI.Field<DataGrid>(list, "DG");
                // Duplicating as an income copies the series: three entries of 80 give +240 next
                // to the -240 in expenses.
                grid.CurrentRowIndex = 3;
                UI.Field<MenuItem>(list, "MI_dupli").PerformClick();
                Assert.Equal(240, car.Cost_Income.Value, 6);
                Assert.Equal(-240, car.Cost_Expenses.Value, 6);

                // The bottom row, the series' own entry, deleted with its series; then the income
                // series from its top row, with all its repetitions (No): keys in each shorter list.
                UI.Answer = f => f.DialogResult = DialogResult.Yes;
                // The last row is the series' own entry; deleting it takes the expense series with
                // it, leaving 0.
                grid.CurrentRowIndex = ((System.Data.DataTable)grid.DataSource).Rows.Count - 1;
                UI.Field<MenuItem>(list, "CMI_delete").PerformClick();
                Assert.Equal(0, car.Cost_Expenses.Value, 6);
                UI.GridKeys(grid, Keys.Down, Keys.Up, Keys.Tab, Keys.Return);
                // No on the top row, in the income series, deletes it with all its repetitions, so
                // no dated cost is left.
                UI.Answer = f => f.DialogResult = DialogResult.No;
                grid.CurrentRowIndex = 0;
                UI.Field<MenuItem>(list, "CMI_delete").PerformClick();
                Assert.Empty(car.GetDateCosts());
                UI.GridKeys(grid, Keys.Down, Keys.Up, Keys.Tab, Keys.Return);
            });
        }

        [Fact]
        public void AppointmentsTab_RepeatsByDistanceAndEditsOneEntryAlone()
        {
            Car car = UI.FreshCar();
            Action<Form> answer = f =>
            {
                UI.Field<TextBox>(f, "TB_title").Text = "Service";
                Schedule_CTRL schedule = UI.Field<Schedule_CTRL>(f, "SC");
                // The first service is due at 5000 and repeats every 15000, giving the entries at
                // 5000 and 20000.
                schedule.SetDue(false, DateTime.Today, 5000);
                schedule.Repetition = new Repetition(Repetition.RepetitionModes.Odometerly, 15000, false, 0, false, DateTime.Today);
                UI.Click(f, 0);
            };
            UI.WithMainForm(3, main =>
            {
                UI.Answer = answer;
                UI.ClickMenu(main, "Appointments", "Add appointment");
                Appointment[] apps = car.GetOdometerAppointments();
                Assert.Equal(new double[] { 5000, 20000 }, apps.Select(a => a.Odometer));

                // In the list, the second entry is edited alone (Yes).
                UI.ClickMenu(main, "Appointments", "Listview (by odometer)");
                object list = UI.Field<object>(UI.Field<object>(main, "appointments_TAB"), "tp_ListView");
                DataGrid grid = UI.Field<DataGrid>(list, "DG");
                grid.CurrentRowIndex = 1;
                UI.Answer = f =>
                {
                    if (f is Appointments_AddEdit_Form)
                    {
                        UI.Field<TextBox>(f, "TB_title").Text = "Big service";
                        UI.Click(f, 0);
                    }
                    else
                        f.DialogResult = DialogResult.Yes;
                };
                UI.Field<MenuItem>(list, "CMI_edit").PerformClick();
                apps = car.GetOdometerAppointments();
                Assert.Equal(2, apps.Length);
                Assert.Equal("Service", apps.Single(a => a.Odometer == 5000).Title);
                Assert.Equal("Big service", apps.Single(a => a.Odometer == 20000).Title);

                // The bottom entry chosen, then the list by date, which has none; back by
                // odometer, the bottom entry deleted, then the only one left: keys in each list.
                grid.CurrentRowIndex = 1;
                UI.ClickMenu(main, "Appointments", "Listview (by date)");
                // The list by date shares the grid and has no rows, since these appointments are
                // due by odometer.
                Assert.Equal(0, ((System.Data.DataTable)grid.DataSource).Rows.Count);
                UI.GridKeys(grid, Keys.Down, Keys.Up, Keys.Tab, Keys.Return);
                UI.ClickMenu(main, "Appointments", "Listview (by odometer)");
                UI.Answer = f => f.DialogResult = DialogResult.Yes;
                // Row 1 is deleted first, then row 0, so after each delete the count equals the
                // index just used.
                foreach (int left in new[] { 1, 0 })
                {
                    grid.CurrentRowIndex = left;
                    UI.Field<MenuItem>(list, "CMI_delete").PerformClick();
                    Assert.Equal(left, car.GetOdometerAppointments().Length);
                    UI.GridKeys(grid, Keys.Down, Keys.Up, Keys.Tab, Keys.Return);
                }

                // The car's own category chosen, then another car: its entries, unfiltered.
                car.AddCategory(new Category("Tyres", Category.CategoryTypes.Appointments, 0, false));
                // Refresh brings the new category into the combo box, so index 1 selects it.
                main.Refresh();
                ComboBox categories = UI.Field<ComboBox>(list, "COB_cat");
                categories.SelectedIndex = 1;
                Data.AddCar(new Car("Polo", "", "", 5000, Car.CarTypes.Petrol, Car.OdometerUnits.Kilometer));
                Data.GetCar(1).AddAppointment(new Appointment(7000.0, "Oil", "", ""));
                Config.ActiveCarID = 1;
                // Changing the active car sets the category back to 0 and lists the other car's
                // one entry.
                Assert.Equal(0, categories.SelectedIndex);
                Assert.Equal(1, ((System.Data.DataTable)grid.DataSource).Rows.Count);
            });
        }

        [Fact]
        public void LogbookTab_StartsClosesAndReturnsATravel()
        {
            Car car = UI.FreshCar();
            UI.WithMainForm(4, main =>
            {
                UI.Answer = f =>
                {
                    UI.Field<TextBox>(f, "TB_purpose").Text = "Customer";
                    UI.Field<TextBox>(f, "TB_start_name").Text = "Home";
                    UI.Click(f, 0);
                };
                UI.ClickMenu(main, "Logbook", "Add logbook entry");
                // A new travel starts at the car's odometer, 10000, and stays active until it is
                // closed.
                Assert.Equal(10000, car.LogBook.GetActiveEntries().Single().start_odometer);

                // The list closes the travel, then opens its return trip pre-filled; the user saves it.
                object overview = UI.Field<object>(UI.Field<object>(main, "logbook_TAB"), "tp_Overview");
                UI.Answer = f =>
                {
                    UI.Field<NumericTextBox>(f, "TB_end_odometer").DecimalValue = 10120;
                    UI.Field<TextBox>(f, "TB_end_name").Text = "Office";
                    UI.Click(f, 0);
                };
                UI.Field<MenuItem>(overview, "CMI_close").PerformClick();
                LogBookEntry travel = car.LogBook.GetClosedEntries().Single();
                // Closing at 10120 gives a distance of 10120 - 10000 = 120.
                Assert.Equal(120, travel.end_odometer - travel.start_odometer);
                Assert.Equal("Office", travel.end_name);

                // The return trip form comes filled in, and a bare save keeps what it was given.
                UI.Answer = f => UI.Click(f, 0);
                UI.Field<MenuItem>(overview, "CMI_returntrip").PerformClick();

                // The bottom travel chosen, then only the cancelled ones shown: none.
                DataGrid grid = UI.Field<DataGrid>(overview, "DG");
                grid.CurrentRowIndex = 1;
                UI.ClickMenu(main, "Logbook", "Show cancelled travels");
                // Only cancelled travels are shown, and there are none, so the grid is empty while
                // row 1 was selected.
                Assert.Equal(0, ((System.Data.DataTable)grid.DataSource).Rows.Count);
                UI.GridKeys(grid, Keys.Down, Keys.Up, Keys.Tab, Keys.Return);
            });
            // The return trip is the travel still active: it runs from Office back to Home,
            // starting where the first one ended.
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
            // The two valid lines become fill-ups; the broken line is skipped, which leaves a
            // count of 2.
            File.WriteAllLines(file, new[] { "2020-01-01;10000;40;60;1", "2020-02-01;10500;40.5;60;1", "broken;line" });
            Action<Form> answer = f =>
            {
                // The file dialog's second type, the CSV files.
                if (UI.ChooseFile(f, file, 1))
                    return;
                // The import form is confirmed; any other dialog is a question, answered Yes.
                if (f is AutoManager_WM.CSVImportForm)
                    UI.Click(f, 0);
                else
                    f.DialogResult = DialogResult.Yes;
            };
            // A device with a decimal comma reads the X.XX form the list shows.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The culture is set to German, which uses a decimal comma, and restored in finally,
            // as the thread is shared with other tests.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                UI.WithMainForm(0, main =>
                {
                    UI.Answer = answer;
                    UI.ClickMenu(main, "Menu", "Backups", "Import from file");
                });
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(file);
            }
            Assert.Equal(2, car.FillUp_CountUF);
            Assert.Equal(10500, car.GetFillupUnfiltered(1).Odometer);
            // 40.5 is read with a point even under the German culture.
            Assert.Equal(40.5, car.GetFillupUnfiltered(1).Value, 6);
        }

        [Fact]
        public void ChecklistTab_ListsTheItemsAddedThroughItsMenu()
        {
            UI.FreshCar();
            Action<Form> answer = f =>
            {
                UI.Field<TextBox>(f, "TB_title").Text = "Tyres";
                // Enter in the notes breaks the line at the caret.
                TextBox notes = UI.Field<TextBox>(UI.Field<Control>(f, "notes_CTRL1"), "TB_notes");
                // With the caret at 5, Enter splits "frontrear" into "front" and "rear" on two
                // lines.
                notes.Text = "frontrear";
                notes.SelectionStart = 5;
                // OnKeyDown is protected, so it is called through reflection to pass Enter as if
                // it were typed.
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(notes, new object[] { new KeyEventArgs(Keys.Enter) });
                UI.Click(f, 0);
            };
            UI.WithMainForm(5, main =>
            {
                UI.Answer = answer;
                UI.ClickMenu(main, "Checklist", "Add checklist entry");
                Assert.Equal("front\r\nrear", Config.ActiveCar.GetCheckListItem(0).Notes);
                Config.ActiveCar.AddCategory(new Category("Winter", Category.CategoryTypes.CheckList, 0, false));
                main.Refresh();
                object overview = UI.Field<object>(UI.Field<object>(main, "checklist_TAB"), "tp_Overview");
                ComboBox categories = UI.Field<ComboBox>(overview, "COB_cat");
                Func<string[]> listed = () => UI.Field<ListView>(overview, "LV").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                // Index 1 is the new, empty category; index 0 shows all entries.
                categories.SelectedIndex = 1;
                Assert.Empty(listed());
                categories.SelectedIndex = 0;
                Assert.Equal(new[] { "Tyres" }, listed());

                // The car's own category chosen, then another car: its entries, unfiltered.
                categories.SelectedIndex = 1;
                Data.AddCar(new Car("Polo", "", "", 5000, Car.CarTypes.Petrol, Car.OdometerUnits.Kilometer));
                Data.GetCar(1).AddCheckListItem(new CheckListItem("Oil", "", "", false));
                Config.ActiveCarID = 1;
                // Changing the active car sets the category back to 0 and lists the other car's
                // item.
                Assert.Equal(0, categories.SelectedIndex);
                Assert.Equal(new[] { "Oil" }, listed());

                // No car left: none of their entries stays to be ticked.
                Data.RemoveCar(1);
                Data.RemoveCar(0);
                main.Refresh();
                Assert.Empty(listed());
            });
        }
    }
}
