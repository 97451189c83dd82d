/*
 * Tests of the AutoManager core that go through the static Data and Config objects: each test
 * builds database files or cars in a temporary folder, loads or fills them, and checks the values
 * that come back. The constructor resets the configuration and creates the folder, and Dispose
 * deletes it, so every test starts from the same configuration. SampleDatabase holds one row of
 * every kind and is shared by the load, round-trip, import and save tests, while CarWithFillups
 * builds a car in code for the consumption, filter and repetition tests.
 */
using System;
using System.IO;
using System.Linq;
using AutoManager_core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutoManager.Tests
{
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own folder; the GUID
        /// in "N" format keeps runs from colliding.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "amtest_" + Guid.NewGuid().ToString("N"));

        public CoreTests()
        {
            Directory.CreateDirectory(dir);
            UI.ResetConfig();
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Writes the lines to a file in the test folder and returns its full path, ready to pass
        /// to LoadDatabase or an import.
        /// </summary>
        private string Write(string name, params string[] lines)
        {
            string file = Path.Combine(dir, name);
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>
        /// Formats a date the way the database stores it, so rows built here match what ToStringDB
        /// writes back in the round-trip test.
        /// </summary>
        private static string D(DateTime dt)
        {
            return Core.PrepareForSave(dt);
        }

        /// <summary>
        /// Rows dated relative to today keep the monthly cost, its skipped month and the filters
        /// meaningful on any run day; first is always the 1st of the month three months back.
        /// Calling this again rewrites the same file, with the same contents on the same day.
        /// </summary>
        private string SampleDatabase()
        {
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-3);
            return Write("sample.db",
                "'DorsaVia AutoManager Database'",
                "'CURRENCY';'Euro';'EUR';'€';'0'",
                "'FILTER';'0';'" + D(DateTime.Today) + "';'" + D(DateTime.Today) + "'",
                "'CATEGORY';'Service';'0';'0';'1'",
                "'VEHICLE';'Golf';'AB-123';'Blue%3B family car';'10000';'1';'0';'0'",
                "'FILTER';'2';'2020-06-01 00:00:00';'2020-06-01 00:00:00'",
                "'CATEGORY';'Tolls';'0';'0';'0'",
                "'FILLUP';'2020-06-01 00:00:00';'40';'10000';'0';'60';'Euro';'0';'first%0Aline';'1'",
                "'FILLUP';'2020-06-15 00:00:00';'40';'10500';'0';'1.5';'Euro';'1';'';'1'",
                "'FILLUP';'2021-01-10 00:00:00';'30';'11000';'0';'45';'Euro';'0';'';'1'",
                "'COST';'-30';'Euro';'1';'" + D(first) + "';'0';'Parking';'';'Service'",
                "'REPETITION';'2';'0';'0';'0';'0';'" + D(DateTime.Today) + "'",
                "'SKIPPERDT';'" + D(first.AddMonths(1)) + "'",
                "'APPOINTMENT';'0';'" + D(DateTime.Today) + "';'20000';'Oil change';'';''",
                "'LOGBOOKENTRY';'Visit';'';'';'2020-06-01 08:00:00';'2020-06-01 10:00:00';'10000';'10100';'Home';'Office';'';'';'';'';'Ann';'1';'1'",
                "'CHECKLISTITEM';'Tyres';'check';'';'1'");
        }

        [Fact]
        public void LoadDatabase_ReadsEveryRowBackThroughCar()
        {
            // The asserts below show the stored escapes decoded: %3B becomes ';' in the
            // description and %0A becomes a newline in the notes.
            Assert.True(Data.LoadDatabase(SampleDatabase(), false));

            Assert.Equal(1, Data.CarCount);
            Car car = Data.GetCar(0);
            Assert.Equal("Golf", car.Name);
            Assert.Equal("AB-123", car.Sign);
            Assert.Equal("Blue; family car", car.Description);
            Assert.Equal(Car.CarTypes.Diesel, car.Type);
            Assert.False(car.UseGlobalFilter);
            Assert.Equal(Filter.FilterTypes.Year, car.Filter.Type);
            Assert.Equal("EUR", Config.StandardCurrency.ShortName);
            Assert.Equal("Service", Data.GetCategoryFilteredList(Category.CategoryTypes.Costs)[0].Name);
            Assert.Equal("Tolls", car.GetCategory(0).Name);

            Assert.Equal(3, car.FillUp_CountUF);
            Assert.Equal("first\nline", car.GetFillupUnfiltered(0).Notes);
            // The second fill-up stores 1.5 per unit for 40 units, so its overall cost is 1.5 × 40
            // = 60, and its length is 10500 − 10000 = 500.
            Assert.Equal(60, car.GetFillupUnfiltered(1).OverallCosts.Value, 6);
            Assert.Equal(500, car.GetFillupUnfiltered(1).Length);

            // Master, the month after it skipped, and the occurrences up to the first one past today.
            Cost[] costs = car.Cost_Gets();
            Assert.Equal(4, costs.Length);
            Assert.All(costs, c => Assert.Equal(-30, c.Money.Value));
            Assert.Equal(Repetition.RepetitionModes.Monthly, costs[0].Repetition.Mode);

            // Tail rows of the file: the odometer appointment, the closed log-book trip and the
            // checked checklist item all end up on the one car.
            Assert.Equal(20000, car.GetOdometerAppointments()[0].Odometer);
            LogBookEntry travel = car.LogBook.GetClosedEntries().Single();
            Assert.Equal(LogBookEntry.Type.Business, travel.mytype);
            Assert.Equal("Office", travel.end_name);
            Assert.True(car.GetCheckListItem(0).Checked);
        }

        [Fact]
        public void EveryRowSaveDatabaseWritesReadsBackTheSame()
        {
            Data.LoadDatabase(SampleDatabase(), false);
            // Maps each row tag to a parse then serialize step; a row passes when ToStringDB gives
            // back exactly the line that was parsed.
            var rows = new System.Collections.Generic.Dictionary<string, Func<string, string>>
            {
                { "CURRENCY", l => Currency.ParseStringDB(l).ToStringDB() },
                { "FILTER", l => Filter.ParseStringDB(l).ToStringDB() },
                { "CATEGORY", l => Category.ParseStringDB(l).ToStringDB() },
                { "VEHICLE", l => Car.ParseStringDB(l).ToStringDB() },
                { "FILLUP", l => FillUp.ParseStringDB(l).ToStringDB() },
                { "COST", l => Cost.ParseStringDB(l).ToStringDB() },
                { "REPETITION", l => Repetition.ParseStringDB(l).ToStringDB() },
                { "APPOINTMENT", l => Appointment.ParseStringDB(l).ToStringDB() },
                { "LOGBOOKENTRY", l => LogBookEntry.ParseStringDB(l).ToStringDB() },
                { "CHECKLISTITEM", l => CheckListItem.ParseStringDB(l).ToStringDB() },
            };
            foreach (string line in File.ReadAllLines(SampleDatabase()))
            {
                // The tag is the first field without its quotes; the header and SKIPPERDT rows
                // have no entry and are not checked.
                string tag = line.Split(';')[0].Trim('\'');
                if (rows.ContainsKey(tag))
                    Assert.Equal(line, rows[tag](line));
            }
            // Handing Cost a row with another tag is expected to throw rather than give back a
            // wrong cost.
            Assert.Throws<FormatException>(() => Cost.ParseStringDB("'APPOINTMENT';'1'"));
        }

        [Fact]
        public void LoadDatabase_RejectsWrongHeaderAndSkipsBadRows()
        {
            Data.LoadDatabase(SampleDatabase(), false);
            // A file whose header does not match is refused, and the data loaded before it must
            // stay as it was.
            Assert.False(Data.LoadDatabase(Write("wrong.db", "'Something else'", "'VEHICLE';'A';'';'';'0';'0';'0';'1'"), false));
            Assert.Equal("Golf", Data.GetCar(0).Name);
            Assert.Equal("EUR", Config.StandardCurrency.ShortName);

            // One fill-up row has an unreadable date; the load still succeeds and only the
            // readable row is kept.
            Assert.True(Data.LoadDatabase(Write("bad.db",
                "'DorsaVia AutoManager Database'",
                "'VEHICLE';'A';'';'';'0';'0';'0';'1'",
                "'FILLUP';'not a date';'40';'10000';'0';'60';'';'0';'';'1'",
                "'FILLUP';'2020-06-01 00:00:00';'40';'10000';'0';'60';'';'0';'';'1'"), false));
            Assert.Equal(1, Data.GetCar(0).FillUp_CountUF);
            // No currency in the file: the English default is added.
            Assert.Equal("USD", Config.StandardCurrency.ShortName);
        }

        [Fact]
        public void ImportDatabase_AppendsTheFilesVehicles()
        {
            Data.LoadDatabase(SampleDatabase(), false);
            // Import adds the file's vehicles after the ones already loaded and leaves the
            // existing car's three fill-ups untouched.
            Assert.True(Data.ImportDatabase(Write("second.amb",
                "'DorsaVia AutoManager Database'",
                "'VEHICLE';'Polo';'';'';'500';'0';'1';'1'",
                "'FILLUP';'2020-06-01 00:00:00';'10';'600';'2';'20';'';'0';'';'1'")));

            Assert.Equal(2, Data.CarCount);
            Assert.Equal("Golf", Data.GetCar(0).Name);
            Assert.Equal(Car.OdometerUnits.Miles, Data.GetCar(1).Unit);
            Assert.Equal(1, Data.GetCar(1).FillUp_CountUF);
            Assert.Equal(3, Data.GetCar(0).FillUp_CountUF);

            // An older program's file: its fill-ups go to the car each row names.
            Data.LoadDatabase(Path.Combine(dir, "none.db"), false);
            Assert.True(Data.ImportBenzinVerbrauchDB(Write("old.txt",
                "'DorsaVia BenzinVerbrauch'",
                "'CAR';'Golf';'';'50';''",
                "'CAR';'Polo';'';'40';''",
                "'REFUELTASK';'Golf';'2020-06-01';'40';'10000';'1.5';'1';''",
                "'REFUELTASK';'Golf';'2020-07-01';'30';'10500';'1.5';'1';''")));
            Assert.Equal(2, Data.GetCar("Golf").FillUp_CountUF);
            Assert.Equal(0, Data.GetCar("Polo").FillUp_CountUF);
        }

        /// <summary>
        /// Fill-ups are added out of date order (March before February) to check that the car sorts
        /// them. The first and last are marked as full tanks. The last one is 8 litres given in US
        /// gallons.
        /// </summary>
        private static Car CarWithFillups()
        {
            Data.LoadDatabase(Path.Combine(Path.GetTempPath(), "none_" + Guid.NewGuid()), false);
            Car car = new Car("Test", "", "", 10000, Car.CarTypes.Petrol, Car.OdometerUnits.Kilometer);
            Data.AddCar(car);
            Currency eur = Config.StandardCurrency;
            car.AddFillup(new FillUp(new DateTime(2020, 1, 1), 40, 10000, FillUp.VolumeUnits.Litre, new Money(60, eur), FillUp.MoneyModes.OverallCosts, "", true));
            car.AddFillup(new FillUp(new DateTime(2020, 3, 1), 20, 10250, FillUp.VolumeUnits.Litre, new Money(1.5, eur), FillUp.MoneyModes.CostsPerUnit, "", false));
            car.AddFillup(new FillUp(new DateTime(2020, 2, 1), 20, 10200, FillUp.VolumeUnits.Litre, new Money(34, eur), FillUp.MoneyModes.OverallCosts, "", false));
            car.AddFillup(new FillUp(new DateTime(2021, 1, 1), 8.0 / FillUp.GALUS2LITER(1), 10500, FillUp.VolumeUnits.USGallon, new Money(12, eur), FillUp.MoneyModes.OverallCosts, "", true));
            return car;
        }

        [Fact]
        public void Consumption_SumsPartialFillupsUpToTheNextFullTank()
        {
            // Distance is 10500 − 10000 = 500 km; the fuel after the first full tank is 20 + 20 +
            // 8 = 48 litres, and 48 / 500 × 100 = 9.6.
            Car car = CarWithFillups();

            // 20 + 20 + 8 litres (the last in US gallons) over 500 km.
            Assert.Equal(9.6, car.GetCurrentConsumption(Car.ConsumptionTypes.LitersOn100km), 6);
            Assert.Equal(9.6, car.OverallAverageConsumption(Car.ConsumptionTypes.LitersOn100km), 6);
            Assert.Equal(500.0 / 48, car.GetCurrentConsumption(Car.ConsumptionTypes.KilometersPerLiter), 6);
            // The first fill-up has nothing before it to measure against, so −1 is expected.
            Assert.Equal(-1, car.GetFillupConsumption(0, true));
            // Fuel costs of every fill-up over 500 km.
            Assert.Equal(136.0 / 500, car.CostPerRouteFillUpOnly, 6);
            // The fill-up added second sorts third; its price per litre gives its costs.
            Assert.Equal(30, car.GetFillupUnfiltered(2).OverallCosts.Value, 6);

            // An edit keeps the count; the totals follow it, and a change of unit too.
            car.ReplaceFillup(1, new FillUp(new DateTime(2020, 2, 1), 30, 10200, FillUp.VolumeUnits.Litre, new Money(30, Config.StandardCurrency), FillUp.MoneyModes.OverallCosts, "", false));
            Assert.Equal(58, car.FillUp_Amount, 6);
            Assert.Equal(11.6, car.OverallAverageConsumption(Car.ConsumptionTypes.LitersOn100km), 6);
            // With a US-gallon consumption type the same 58 litres are reported as 58 /
            // GALUS2LITER(1) gallons.
            Config.StandardConsumptionType = Car.ConsumptionTypes.MilesPerGallonUS;
            Assert.Equal(58 / FillUp.GALUS2LITER(1), car.FillUp_Amount, 6);
        }

        [Fact]
        public void Filter_NarrowsTheFillupsToItsRange()
        {
            // The car's own filter is used first; later the global Config.Filter takes over once
            // UseGlobalFilter is true.
            Car car = CarWithFillups();
            car.UseGlobalFilter = false;
            Func<double[]> shown = () => Enumerable.Range(0, car.FillUp_Count).Select(i => car.GetFillup(i).OverallCosts.Value).ToArray();
            car.AddCost(new Cost(new Money(-20, Config.StandardCurrency), new DateTime(2020, 2, 1), "Toll", "", ""));
            // The dialog stores the time of day it was used; a cost on the first day still counts.
            car.Filter = new Filter { Type = Filter.FilterTypes.Blockfiltered, StartFilter = new DateTime(2020, 2, 1, 1, 20, 0), EndFilter = new DateTime(2021, 1, 1) };
            Assert.Equal(new double[] { 34, 30, 12 }, shown());
            Assert.Equal(-20, car.Cost_Expenses.Value, 6);
            // 42 = 30 + 12: the first fill-up in the window (34) is left out of the costs, like
            // the first tank in the consumption.
            Assert.Equal(42, car.FillUp_Costs.Value, 6);

            // A window of one fill-up after one of more: its own costs, none before the first.
            car.UseGlobalFilter = true;
            Config.Filter = new Filter { Type = Filter.FilterTypes.Startfiltered, StartFilter = new DateTime(2020, 12, 1) };
            // Only the fill-up of 1 January 2021 is inside, so FillUp_Costs has no earlier fill-up
            // and is 0, while FillUp_CostsAbsolute still counts its 12.
            Assert.Equal(new double[] { 12 }, shown());
            Assert.Equal(0, car.FillUp_Costs.Value, 6);
            Assert.Equal(12, car.FillUp_CostsAbsolute.Value, 6);

            // A window that holds none shows none, after one that held some.
            Config.Filter = new Filter { Type = Filter.FilterTypes.Startfiltered, StartFilter = new DateTime(2030, 1, 1) };
            // After a window that held some fill-ups, an empty one must show none and give 0, not
            // values left over from before.
            Assert.Empty(shown());
            Assert.Equal(0, car.FillUp_CostsAbsolute.Value, 6);
        }

        [Fact]
        public void RepeatingCost_DeletingOneOccurrenceSkipsItAndAnOdometerSeriesEndsAtItsMaximum()
        {
            Car car = CarWithFillups();
            // Same start as SampleDatabase: a monthly series from the 1st three months back.
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-3);
            Cost rent = new Cost(new Money(-100, Config.StandardCurrency), first, "Garage", "", "");
            rent.SetRepetition(new Repetition(Repetition.RepetitionModes.Monthly, 0, false, 0, false, DateTime.Today));
            car.AddCost(rent);

            Cost[] costs = car.GetDateCosts();
            // costs[1] is taken to be the month after first, since the check below expects exactly
            // that date to be gone; deleting it must leave the other occurrences, 4 in all.
            car.DeleteCost(costs[1].ID, false);
            costs = car.GetDateCosts();
            Assert.Equal(4, costs.Length);
            Assert.DoesNotContain(costs, c => c.DateTime == first.AddMonths(1));

            // An odometer repetition ending at a maximum stops there.
            Appointment service = new Appointment(9000.0, "Service", "", "");
            // From 9000, every 1000 units, ending at a maximum of 11000: three appointments, 9000,
            // 10000 and 11000.
            service.SetRepetition(new Repetition(Repetition.RepetitionModes.Odometerly, 1000, true, 11000, false, DateTime.Today));
            car.AddAppointment(service);
            Assert.Equal(new double[] { 9000, 10000, 11000 }, car.GetOdometerAppointments().Select(a => a.Odometer));

            // A yearly series from 29 February falls on the 28th in the other years.
            int leap = DateTime.Today.Year - 1;
            while (!DateTime.IsLeapYear(leap)) leap--;
            // One repetition object is given to both the cost and the appointment, so both are
            // checked against the same yearly rule.
            Repetition yearly = new Repetition(Repetition.RepetitionModes.Yearly, 0, false, 0, false, DateTime.Today);
            Cost tax = new Cost(new Money(-90, Config.StandardCurrency), new DateTime(leap, 2, 29), "Tax", "", "");
            tax.SetRepetition(yearly);
            car.AddCost(tax);
            Assert.Contains(car.GetDateCosts(), c => c.DateTime == new DateTime(leap + 1, 2, 28));
            Appointment inspection = new Appointment(new DateTime(leap, 2, 29), "Inspection", "", "");
            inspection.SetRepetition(yearly);
            car.AddAppointment(inspection);
            Assert.Contains(car.GetDateAppointments(), a => a.DateTime == new DateTime(leap + 1, 2, 28));
        }

        [Fact]
        public void SaveDatabase_WritesNothingWhileUnregistered()
        {
            Data.LoadDatabase(SampleDatabase(), false);
            string file = Path.Combine(dir, "backup.amb");
            // The reset configuration is not registered; SaveDatabase is then expected to report
            // success but leave no file behind.
            Assert.False(Config.IsRegistered);
            Assert.True(Data.SaveDatabase(file));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void Translate_UsesTheTargetTableAndFallsBackToTheText()
        {
            // Switching LangID switches the translation tables. A text missing from a table comes
            // back unchanged, and going back to EN restores the English names.
            Config.LangID = "DE";
            Assert.Equal("Januar", Config.MonthToString(1));
            Assert.Equal("Alle <X>", Config.Language.Translate("Every <X>"));
            Assert.Equal("No such text", Config.Language.Translate("No such text"));
            Config.LangID = "IT";
            Assert.Equal("Domenica", Config.DayToString(0));
            Config.LangID = "EN";
            Assert.Equal("January", Config.MonthToString(1));
        }
    }
}
