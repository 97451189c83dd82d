/*
 * Keeps the program's cars, currencies and global categories in static lists and moves them
 * between memory and a semicolon-separated text file. The file's first line is a fixed header, and
 * every other line starts with a quoted record tag. Loading sends each tag to a parser and an add
 * method. Rows owned by a vehicle attach to the most recently added car, and REPETITION and
 * SKIPPER rows attach to the cost or appointment added just before them, so file order matters.
 * SaveDatabase writes rows in that same order, and the loading flag stops AddCar and ReplaceCar
 * from rewriting the file while a load or import runs.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace AutoManager_core
{
	// Diese Klasse verwaltet die Autos und Kategorien
	public class Data
	{
		/// <summary>
		/// Car objects in file order. During a load the last element is the car that vehicle-owned
		/// rows attach to. The list is null until a load, an import or AddCar creates it, so only
		/// CarCount is usable before then.
		/// </summary>
		private static ArrayList cars;
		/// <summary>
		/// Currencies in the order added; Currency_Add does no duplicate check.
		/// </summary>
		private static ArrayList currencys;
		/// <summary>
		/// Global categories only; non-global categories are handed to a car by AddCategory.
		/// </summary>
		private static ArrayList categorys;

		/// <summary>
		/// True while a load or import runs. AddCar and ReplaceCar skip SaveDatabase then, so the
		/// file is not rewritten once for every VEHICLE or CAR row.
		/// </summary>
		private static bool loading = false;
		public static bool IsLoading { get { return loading; } }
		static public string dbfilename = "AutoManager.db";

		/// <summary>
		/// Index returned by the last car's AddAppointment for the latest APPOINTMENT row, or -1
		/// before any; AddRepetition and AddSkipper read it.
		/// </summary>
		static int lastaddedappointmentid = -1;
		static int lastaddedcostid = -1;
		private enum LatestLoadedModule { Appointment, Cost };
		/// <summary>
		/// Tells AddRepetition and AddSkipper whether the rows that follow belong to the last cost
		/// or the last appointment; Cost_Add and Appointment_Add set it.
		/// </summary>
		private static LatestLoadedModule lastloaded = LatestLoadedModule.Appointment;

		/*
		 * öffentliche Methoden, Import BenzinVerbrauch
		 */

		public static bool ImportBenzinVerbrauchDB(string filename)
		{
			// The collections are created if missing but never cleared, so this import appends to
			// whatever is already loaded. Every return path resets loading to false.
			loading = true;
			if (cars == null)
			{
				cars = new ArrayList();
			}
			if (currencys == null)
			{
				currencys = new ArrayList();
			}
			if (categorys == null)
			{
				categorys = new ArrayList();
			}
			StreamReader sr = null;
			try
			{
				sr = new StreamReader(filename);

				string ch = ";";
				char[] charray = ch.ToCharArray();
				string[] parts = null;

				string line = sr.ReadLine();

				// An empty file, or a first field other than the expected header, returns false
				// before any row is read.
				if (line != null)
				{
					parts = line.Split(charray);
					// Any exception during this import aborts it, closes the file and returns
					// false. Rows added before the failure stay in the collections.
					if (parts[0].Trim("'".ToCharArray()).CompareTo("DorsaVia BenzinVerbrauch") != 0)
					{
						sr.Close();
						loading = false;
						return false;
					}
				}
				else
				{
					sr.Close();
					loading = false;
					return false;
				}
				while ((line = sr.ReadLine()) != null)
				{
					// parse line
					parts = line.Split(charray);

					// Each field is split on ';' and stripped of surrounding single quotes; rows
					// with an unknown tag fall through the switch and are ignored.
					switch (parts[0].Trim("'".ToCharArray()))
					{
						case "CAR":

							string name = Core.PrepareStringFromLoad(parts[1].Trim("'".ToCharArray()));
							string number = Core.PrepareStringFromLoad(parts[2].Trim("'".ToCharArray()));
							double tank = Core.PrepareDoubleFromLoad(parts[3].Trim("'".ToCharArray()));
							string comment = Core.PrepareStringFromLoad(parts[4].Trim("'".ToCharArray()));

							// Imported cars always get the petrol type and kilometre odometer
							// units, since a CAR row carries only name, number, tank size and
							// comment.
							AddCar(new Car(name, comment, number, tank, Car.CarTypes.Petrol, Car.OdometerUnits.Kilometer));
							break;
						case "REFUELTASK":

							string carname1 = Core.PrepareStringFromLoad(parts[1].Trim("'".ToCharArray()));
							DateTime dt = DateTime.Parse(Core.PrepareStringFromLoad(parts[2].Trim("'".ToCharArray())));

							double liter = Core.PrepareDoubleFromLoad(parts[3].Trim("'".ToCharArray()));
							double odo = Core.PrepareDoubleFromLoad(parts[4].Trim("'".ToCharArray()));
							double priceperunit = Core.PrepareDoubleFromLoad(parts[5].Trim("'".ToCharArray()));
							bool complete = Core.PrepareBoolFromLoad(parts[6].Trim("'".ToCharArray()));
							string comment2 = Core.PrepareStringFromLoad(parts[7].Trim("'".ToCharArray()));

                            // The row has no volume unit of its own; the amount is taken to be in
                            // Config.StandardVolumeUnit. If that is none of the three units
                            // checked here, fillup stays null and the row is skipped.
                            FillUp fillup = null;
                            if( Config.StandardVolumeUnit == FillUp.VolumeUnits.Litre )
                            {
                                fillup = new FillUp(dt, liter, odo, FillUp.VolumeUnits.Litre, 
                                    new Money(priceperunit, Config.StandardCurrency), FillUp.MoneyModes.CostsPerUnit , comment2, complete);
                            }
                            if (Config.StandardVolumeUnit == FillUp.VolumeUnits.ImperialGallon)
                            {
                                fillup = new FillUp(dt, liter, odo, FillUp.VolumeUnits.ImperialGallon,
                                    new Money(priceperunit, Config.StandardCurrency), FillUp.MoneyModes.CostsPerUnit, comment2, complete);
                            }
                            if (Config.StandardVolumeUnit == FillUp.VolumeUnits.USGallon)
                            {
                                fillup = new FillUp(dt, liter, odo, FillUp.VolumeUnits.USGallon,
                                    new Money(priceperunit, Config.StandardCurrency), FillUp.MoneyModes.CostsPerUnit, comment2, complete);
                            }
							// The fill-up goes to the car its row names, as EXPENSE and
							// APPOINTMENT rows do; one whose car name matches no car is dropped.
							Car thecar0 = GetCar(carname1);
							if (fillup != null && thecar0 != null)
							{
								thecar0.AddFillup(fillup);
							}
							 
							break;
						case "EXPENSECAT":
                            // The category is global and of cost type; AddCategory ignores it if a
                            // cost category with that name already exists.
                            AddCategory(new Category(Core.PrepareStringFromLoad(parts[1].Trim("'".ToCharArray())), Category.CategoryTypes.Costs, 0, true));
							break;

						case "EXPENSE":
							string thecarname = Core.PrepareStringFromLoad(parts[1].Trim("'".ToCharArray()));
							DateTime dt1 = DateTime.Parse(Core.PrepareStringFromLoad(parts[2].Trim("'".ToCharArray())));
							double odom1 = Core.PrepareDoubleFromLoad(parts[3].Trim("'".ToCharArray()));
							double amount = Core.PrepareDoubleFromLoad(parts[4].Trim("'".ToCharArray()));
							string comment3 = Core.PrepareStringFromLoad(parts[5].Trim("'".ToCharArray()));
							string category = Core.PrepareStringFromLoad(parts[6].Trim("'".ToCharArray()));

							// The amount is negated, so an expense of 50 in the file becomes a
							// cost of -50 in the standard currency.
							Cost expense = new Cost(new Money(amount * -1, Config.StandardCurrency), dt1, comment3, "", category);
                            // Every expense also registers its category as a global cost category.
                            // AddCategory ignores it when that name already exists for costs.
                            AddCategory(new Category(category, Category.CategoryTypes.Costs, 0, true));
							Car thecar = GetCar(thecarname);

							if (thecar != null)
							{
								thecar.AddCost(expense);
							}

							break;
						case "APPOINTMENT":
							string thecarname1 = Core.PrepareStringFromLoad(parts[1].Trim("'".ToCharArray()));
							DateTime dt2 = DateTime.Parse(Core.PrepareStringFromLoad(parts[2].Trim("'".ToCharArray())));
							// APPOINTMENT rows use the date overload of Appointment;
							// APPOINTMENTODO below uses the distance overload instead.
							string task = Core.PrepareStringFromLoad(parts[3].Trim("'".ToCharArray()));

							// Vorraussetzung schaffen:
							Appointment appTime = new Appointment( dt2 , task , "" , "" );

							Car thecar1 = GetCar(thecarname1);
							if (thecar1 != null)
							{
								thecar1.AddAppointment(appTime);
							}

							break;

						case "APPOINTMENTODO":
							string thecarname2 = Core.PrepareStringFromLoad(parts[1].Trim("'".ToCharArray()));
							double thedistance = Core.PrepareDoubleFromLoad(parts[2].Trim("'".ToCharArray()));
							string task1 = Core.PrepareStringFromLoad(parts[3].Trim("'".ToCharArray()));

							// Vorraussetzung schaffen:
							Appointment appOdo = new Appointment(thedistance, task1 , "" , "");

							Car thecar2 = GetCar(thecarname2);

							if (thecar2 != null)
							{
								thecar2.AddAppointment(appOdo);
							}


							break;
					}
				}
				sr.Close();
			}
			catch (Exception)
			{
				// The reader may still be null when the constructor itself failed.
				if (sr != null)
				{
					sr.Close();
				}
				loading = false;
				return false;
			}
			loading = false;
			return true;
			
		}

		/*
		 * öffentliche Methoden
		 */

		public static bool LoadDatabase()
		{
			// Uses the configured folder and the default file name in dbfilename.
			return LoadDatabase(Config.PathToDB, dbfilename);
		}

		public static bool LoadDatabase(string dbpath, string dbfilename)
		{
			// dbpath must hold at least one character, because Substring(Length-1, 1) throws on an
			// empty string. A path without a trailing slash gets one: "C:/data" with
			// "AutoManager.db" gives "C:/data/AutoManager.db".
			if( dbpath.Substring( dbpath.Length-1 , 1 ).CompareTo("/") != 0 )
			{
				dbpath += "/";
			}

			return LoadDatabase(dbpath + dbfilename , false );
		}

		public static bool ImportDatabase(string filename)
		{
			// Passes import as true, so the existing collections are kept and the file's rows are
			// appended to them.
			return LoadDatabase(filename, true);
		}

		public static bool LoadDatabase(string filename, bool import)
		{
			// Stays false only when an exception escapes the per-row handling, for example when
			// the file cannot be opened. A missing file skips reading and still returns true,
			// which leaves a normal load with empty collections.
			bool returnvalue = false;
			if (cars == null)
			{
				cars = new ArrayList();
			}
			if (currencys == null)
			{
				currencys = new ArrayList();
			}
			if (categorys == null)
			{
				categorys = new ArrayList();
			}
			// A normal load replaces all collections. An import keeps them and appends the file's
			// vehicles after the existing ones; a file that is no database puts the kept ones back.
			ArrayList[] kept = { cars, currencys, categorys };
			if (!import)
			{
				cars = new ArrayList();
				currencys = new ArrayList();
				categorys = new ArrayList();
			}
			loading = true;

            try
			{
                if (System.IO.File.Exists(filename))
                {
                    StreamReader sr = new StreamReader(filename);

                    string ch = ";";
                    char[] charray = ch.ToCharArray();
                    string[] parts = null;

                    string line = sr.ReadLine();

                    if (line != null)
                    {
                        parts = line.Split(charray);
                        // A wrong header returns false with the collections as they were, without
                        // adding the default currency or recalculating.
                        if (parts[0].Trim("'".ToCharArray()).CompareTo("DorsaVia AutoManager Database") != 0)
                        {
                            cars = kept[0]; currencys = kept[1]; categorys = kept[2];
                            sr.Close();
                            loading = false;
                            return false;
                        }
                    }
                    else
                    {
                        cars = kept[0]; currencys = kept[1]; categorys = kept[2];
                        sr.Close();
                        loading = false;
                        return false; // kein Header drin
                    }

                    while ((line = sr.ReadLine()) != null)
                    {
                        try
                        {
                            // erster Teil des Parsens:
                            parts = line.Split(charray);
                            // CURRENCY rows, and a FILTER row read before the first VEHICLE row,
                            // are global. FILLUP, COST, APPOINTMENT, LOGBOOKENTRY, CHECKLISTITEM,
                            // later FILTER rows and non-global CATEGORY rows go to whichever car
                            // was added last. A VEHICLE row that fails or has a blank name
                            // therefore sends its rows to the previous car.
                            switch (parts[0].Trim("'".ToCharArray()))
                            {

                                case "CURRENCY":
                                    Currency_Add(Currency.ParseStringDB(line));
                                    break;
                                case "VEHICLE":
                                    AddCar(Car.ParseStringDB(line));
                                    break;
                                case "FILLUP":
                                    FillUp_Add(FillUp.ParseStringDB(line));
                                    break;
                                case "COST":
                                    Cost_Add(Cost.ParseStringDB(line));
                                    break;
                                case "CATEGORY":
                                    AddCategory(Category.ParseStringDB(line));
                                    break;
                                case "APPOINTMENT":
                                    Appointment_Add(Appointment.ParseStringDB(line));
                                    break;
                                case "FILTER":
                                    AddFilter(Filter.ParseStringDB(line));
                                    break;
                                case "REPETITION":
                                    AddRepetition(Repetition.ParseStringDB(line));
                                    break;
                                case "LOGBOOKENTRY":
                                    AddLogBookEntry(LogBookEntry.ParseStringDB(line));
                                    break;
                                case "SKIPPERDT":
                                    // Skipper rows hold a single value in their second field, so
                                    // they are read directly rather than through a ParseStringDB
                                    // method.
                                    AddSkipper(Core.PrepareDateTimeFromLoad(parts[1].Trim("'".ToCharArray())));
                                    break;
                                case "SKIPPEROD":
                                    AddSkipper(Core.PrepareDoubleFromLoad(parts[1].Trim("'".ToCharArray())));
                                    break;
                                case "CHECKLISTITEM":
                                    AddCheckListItem(CheckListItem.ParseStringDB(line));
                                    break;
                            }
                        }
                        catch (Exception)
                        { } // zu fehlererzeugenden Zeilen überspringen
                    }

                    sr.Close();
                }

                returnvalue = true;
            }
            catch (Exception)
            {
            }

            // default currency:
            if (Config.StandardCurrency == null)
            {
                // When no standard currency is set after reading, one currency is added: US Dollar
                // for the EN language, Euro otherwise. This also runs after a failed read or a
                // missing file.
                if (Config.LangID == "EN")
                {
                    Currency_Add(new Currency("US Dollar", "USD", "$", 0));
                }
                else
                {
                    Currency_Add(new Currency("Euro", "EUR", "€", 0));
                }
            }

			loading = false;

			// Runs only after loading is back to false and all rows are in. It covers every car,
			// including ones kept by an import.
			for (int i = 0; i < cars.Count; i++)
			{
				((Car)cars[i]).FillUp_RecalculateLength();
				((Car)cars[i]).Appointment_RecalculateMasters();
				((Car)cars[i]).Cost_RecalculateMasters();
			}
			return returnvalue;
		}
		
		public static bool SaveDatabase()
		{
			return SaveDatabase(Config.PathToDB, dbfilename);
		}

		public static bool SaveDatabase(string dbpath, string dbfilename)
		{
			if (dbpath.Substring(dbpath.Length - 1, 1).CompareTo("/") != 0)
			{
				dbpath += "/";
			}

			return SaveDatabase(dbpath + dbfilename);
		}

        public static bool SaveDatabase(string filename)
        {
            // When Config.IsRegistered is false, nothing is written and the method still reports
            // success.
            if( Config.IsRegistered )
            {
                StreamWriter sw = null;
                // The car whose filter is switched off while its rows are written, and its type.
                Car unfiltered = null;
                Filter.FilterTypes bisher = Filter.FilterTypes.None;
                try
                {
                    // The file is overwritten, not appended to.
                    sw = new StreamWriter(filename, false);
                    string line = "'DorsaVia AutoManager Database'";

                    sw.WriteLine(line);

                    for (int i = 0; i < currencys.Count; i++)
                    {
                        sw.WriteLine(((Currency)currencys[i]).ToStringDB());
                    }

                    // Sauber laden für alle nachfolgenden Instanzen:
                    sw.WriteLine(Config.Filter.ToStringDB());

                    // The global filter row written above comes before any VEHICLE row, so on load
                    // AddFilter gives it to Config.Filter rather than to a car.
                    for (int i = 0; i < categorys.Count; i++)
                    {
                        sw.WriteLine(((Category)categorys[i]).ToStringDB());
                    }

                    for (int i = 0; i < cars.Count; i++)
                    {
                        Car ca = (Car)cars[i];

                        sw.WriteLine(ca.ToStringDB());

                        // A car's own filter row is written only when it does not use the global
                        // filter; on load AddFilter assigns it to the car read just before.
                        if (ca.UseGlobalFilter == false)
                        { sw.WriteLine(ca.Filter.ToStringDB()); }

                        // abschalten der Wiederholung beim Laden zur Sicherheit:
                        bisher = ca.Filter.Type;
                        // The filter row is written before Type is set to None, so the saved
                        // filter keeps its real type. bisher and unfiltered let both the loop end
                        // and the catch put the type back.
                        ca.Filter.Type = Filter.FilterTypes.None;
                        unfiltered = ca;

                        for (int j = 0; j < ca.Category_Count; j++)
                        { sw.WriteLine(ca.GetCategory(j).ToStringDB()); }

                        // Fill-ups are read through the unfiltered count and getter.
                        for (int j = 0; j < ca.FillUp_CountUF; j++)
                        { sw.WriteLine(ca.GetFillupUnfiltered(j).ToStringDB()); }

                        // kosten
                        for (int j = 0; j < ca.Cost_Count; j++)
                        {
                            // Only costs whose MasterID is -1 are written. Each is followed by its
                            // repetition row (unless the mode is Once) and its skipper rows, which
                            // a load attaches to this cost through lastaddedcostid.
                            if (ca.GetCost(j).MasterID == -1)
                            {
                                sw.WriteLine(ca.GetCost(j).ToStringDB());

                                if (ca.GetCost(j).Repetition.Mode != Repetition.RepetitionModes.Once)
                                {
                                    sw.WriteLine(ca.GetCost(j).Repetition.ToStringDB());
                                }

                                if (ca.GetCost(j).SkippersDT.Count > 0)
                                {
                                    for (int k = 0; k < ca.GetCost(j).SkippersDT.Count; k++)
                                    {
                                        sw.WriteLine("'" + "SKIPPERDT" + "';'" + Core.PrepareForSave(ca.GetCost(j).SkippersDT[k]) + "'");
                                    }
                                }

                                if (ca.GetCost(j).SkippersOD.Count > 0)
                                {
                                    for (int k = 0; k < ca.GetCost(j).SkippersOD.Count; k++)
                                    {
                                        sw.WriteLine("'" + "SKIPPEROD" + "';'" + Core.PrepareForSave(ca.GetCost(j).SkippersOD[k]) + "'");
                                    }
                                }
                            }
                        }


                        // appointment
                        for (int j = 0; j < ca.Appointment_CountUF; j++)
                        {
                            // Appointments follow the same pattern as costs: only MasterID -1
                            // entries, each followed by its own repetition and skipper rows.
                            if (ca.GetAppointment(j, true).MasterID == -1)
                            {
                                sw.WriteLine(ca.GetAppointment(j, true).ToStringDB());

                                if (ca.GetAppointment(j, true).Repetition.Mode != Repetition.RepetitionModes.Once)
                                {
                                    sw.WriteLine(ca.GetAppointment(j, true).Repetition.ToStringDB());
                                }

                                if (ca.GetAppointment(j, true).SkippersDT.Count > 0)
                                {
                                    for (int k = 0; k < ca.GetAppointment(j, true).SkippersDT.Count; k++)
                                    {
                                        sw.WriteLine("'" + "SKIPPERDT" + "';'" + Core.PrepareForSave(ca.GetAppointment(j, true).SkippersDT[k]) + "'");
                                    }
                                }

                                if (ca.GetAppointment(j, true).SkippersOD.Count > 0)
                                {
                                    for (int k = 0; k < ca.GetAppointment(j, true).SkippersOD.Count; k++)
                                    {
                                        sw.WriteLine("'" + "SKIPPEROD" + "';'" + Core.PrepareForSave(ca.GetAppointment(j, true).SkippersOD[k]) + "'");
                                    }
                                }
                            }
                        }

                        // Logbook
                        for (int j = 0; j < ca.LogBook.Count; j++)
                        {
                            // Log book entries and check list items come last for the car; on load
                            // they attach to the car read most recently.
                            sw.WriteLine( ca.LogBook.Entries[j].ToStringDB());
                        }

                        // CheckList
                        for( int j=0; j<ca.CheckListItem_Count; j++ )
                        {
                            sw.WriteLine(ca.GetCheckListItem(j).ToStringDB());
                        }


                        ca.Filter.Type = bisher;
                        unfiltered = null;
                    }
                    sw.Close();
                    return true;
                }
                catch (Exception)
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                    // The file closed here holds only the rows written before the failure; the
                    // filter type of the car being written is restored.
                    if (unfiltered != null)
                    {
                        unfiltered.Filter.Type = bisher;
                    }
                    return false;
                }
            }

            return true;

        }


		//
		// Car-Methoden:
		//

		public static int CarCount
		{
			get
			{
				if (cars != null)
				{
					return cars.Count;
				}
				return 0;
			}
		}


		public static Car GetCar(int id)
		{
			// An id outside 0..Count-1 yields null rather than an exception.
			if (cars.Count > 0 && id >= 0 && id < cars.Count)
			{
				return (Car)cars[id];
			}
			return null;
		}

		public static Car GetCar(string name)
		{
			for (int i = 0; i < cars.Count; i++)
			{
				// Comparison is case-insensitive, and the first match wins when two cars share a
				// name.
				if (((Car)cars[i]).Name.ToUpper().CompareTo(name.ToUpper()) == 0)
				{
					return (Car)cars[i];
				}
			}
			return null;
		}

		public static void AddCar(Car newcar)
		{
			if (cars == null)
			{
				cars = new ArrayList();
			}
			// Blank names are dropped and duplicates are allowed. Outside a load, every added car
			// rewrites the whole file.
			if (newcar.Name.Trim().Length > 0)
			{
				cars.Add(newcar);
				if (!loading)
				{
					SaveDatabase();
				}
			}
		}

		public static void ReplaceCar(int id, Car newcar)
		{
			// The replacement keeps the car's position in the list, so indexes held elsewhere stay
			// valid.
			if (cars.Count > 0 && id >= 0 && id < cars.Count)
			{
				cars.RemoveAt(id);
				cars.Insert(id, newcar);
				if (!loading)
				{
					SaveDatabase();
				}
			}

		}

		public static void RemoveCar(int id)
		{
			// Removal does not save the database by itself.
			if (cars.Count > 0 && id >= 0 && id < cars.Count)
			{
				cars.RemoveAt(id);
			}
		}	

		public static void RemoveCar(string name)
		{
			for (int i = 0; i < cars.Count; i++)
			{
				if (((Car)cars[i]).Name.ToUpper().CompareTo(name.ToUpper()) == 0)
				{
					cars.RemoveAt(i);
					// Setting i to Count ends the loop after the first match, so only one car is
					// removed.
					i = cars.Count;
				}
			}
		}

		//
		// Currency-methods:
		//
		public static int CurrencyCount
		{
			get
			{
				if (currencys  != null)
				{
					return currencys.Count;
				}
				return 0;
			}
		}

		public static Currency GetCurrency(int id)
		{
			if (currencys.Count > 0 && id >= 0 && id < currencys.Count)
			{
				return (Currency)currencys[id];
			}
			return null;
		}

		public static Currency GetCurrency(string name)
		{
            Currency ci = null;
            for (int i = 0; i < currencys.Count; i++)
            {
                ci = (Currency)currencys[i];
                // Exact, case-sensitive match, unlike the car and category lookups.
                if (ci.Name.CompareTo(name) == 0)
                {
                    return (Currency)currencys[i];
                }
            }
            return null;
		}

		public static void Currency_Add(Currency newcur)
		{
			if (currencys == null)
			{
				currencys = new ArrayList();
			}
			// Blank names are ignored; the same currency can be added twice.
			if (newcur.Name.Trim().Length > 0)
			{
				currencys.Add(newcur);
			}
		}

		public static void Currency_Replace(int id, Currency newcur)
		{
			if (currencys.Count > 0 && id >= 0 && id < currencys.Count)
			{
                currencys.RemoveAt(id);
                currencys.Insert(id, newcur);
			}

		}

		public static void Currency_Delete(int id)
		{
			if (currencys.Count > 0 && id >= 0 && id < currencys.Count)
			{
				currencys.RemoveAt(id);
			}

		}

		public static void ResetCurrency(Currency newStandardCurrency) 
		{
			// Afterwards the list holds only the given currency.
			currencys.Clear();
			currencys.Add(newStandardCurrency);
		}

		//
		// Category Methods:
		//
		public static int CategoryCount
		{
			get
			{
				if (categorys != null)
				{
					return categorys.Count;
				}
				return 0;
			}
		}

		public static Category GetCategory(int id)
		{
			if (categorys.Count > 0 && id >= 0 && id < categorys.Count)
			{
				return (Category)categorys[id];
			}
			return null;
		}

		public static void AddCategory(Category newcat)
		{
			// The trim changes the caller's Category object, not a copy.
			newcat.Name = newcat.Name.Trim();
			if (categorys == null)
			{
				categorys = new ArrayList();
			}
			if (newcat.Name.Length > 0)
			{
				// A global category is added only if none with the same name (ignoring case) and
				// type exists. A non-global one goes to the last car and is dropped when there are
				// no cars.
				if (newcat.IsGlobal == true)
				{
					if (!ExistsCategory(newcat.Name , newcat.Type ))
					{
						categorys.Add(newcat);
					}
				}
				else if (cars.Count > 0)
				{
					((Car)cars[cars.Count-1]).AddCategory(newcat);
				}
			}
		}

		public static void ReplaceCategory(int id, Category newcat)
		{
			if (
				(categorys.Count > 0) &&
				(id >= 0) &&
				(id < categorys.Count) &&
				(newcat.Name.Trim().Length > 0)
				)
			{
				Category oldcat = GetCategory(id);
				// When the type is unchanged, every car's items of that type are renamed from the
				// old name to the new one. When the type differs, the old category stays and
				// newcat is added through AddCategory, which may drop it as a duplicate.
				if (oldcat.Type == newcat.Type)
				{
					// Dann alle Ausgaben, etc diesbezüglich ändern
					for (int i = 0; i < cars.Count; i++)
					{
						Car ca = (Car)cars[i];
						switch (newcat.Type)
						{
							case Category.CategoryTypes.Costs:
								ca.ReplaceCost(oldcat.Name, newcat.Name);
								break;
							case Category.CategoryTypes.Logbook:
								ca.LogBook.ReplaceCategory(oldcat.Name, newcat.Name);
								break;
							case Category.CategoryTypes.Appointments:
								ca.ReplaceAppointmentCategory(oldcat.Name, newcat.Name);
								break;
							case Category.CategoryTypes.CheckList:
								ca.ReplaceCheckListItemCategory(oldcat.Name, newcat.Name);
								break;
						}
					}

					// The renamed category takes the old one's index.
					categorys.RemoveAt(id);
					categorys.Insert(id, newcat);
				}
				else
				{
					// Als neue Kategorie anlegen
					AddCategory(newcat);
				}
			}
			


		}

		public static void DeleteCategory(int id)
		{
			// Only the list entry is removed; cars' costs, appointments and other items keep the
			// category name.
			if (categorys.Count > 0 && id >= 0 && id < categorys.Count)
			{
				categorys.RemoveAt(id);
			}

		}

		public static bool ExistsCategory(string name , Category.CategoryTypes type)
		{

			// Name comparison ignores case; a category with the same name but a different type
			// does not count.
			for (int i = 0; i < categorys.Count; i++)
			{
				if (
						(((Category)categorys[i]).Type == type) &&
						(((Category)categorys[i]).Name.ToUpper().CompareTo(name.ToUpper()) == 0)
					)
				{
					return true;
				}
			}
			return false;
		}

		public static List<Category> GetCategoryFilteredList(Category.CategoryTypes filter)
		{
			List<Category> arlist = new List<Category>();
			for (int i = 0; i < categorys.Count; i++)
			{
				Category curcat = (Category)categorys[i];

				// ID is set to the index in the global list for every category, matching or not.
				// For [A Costs, B Logbook, C Costs] filtered by Costs, A gets ID 0 and C gets ID
				// 2, ready for ReplaceCategory or DeleteCategory.
				curcat.ID = i;
				if (curcat.Type == filter)
				{
					arlist.Add(curcat);
				}

			}
			return arlist;
		}

		public static void FillUp_Add(FillUp myfillup)
		{
			// Goes to the last car; the fill-up is dropped when no car exists.
			if (cars.Count > 0)
			{
				((Car)cars[cars.Count - 1]).AddFillup(myfillup);
			}
		}

		public static void Cost_Add(Cost cost)
		{
			if (cars.Count > 0)
			{
                // AddCost returns an id that is remembered for the REPETITION and SKIPPER rows
                // that follow. lastloaded then routes those rows to the cost instead of an
                // appointment.
                lastaddedcostid = ((Car)cars[cars.Count - 1]).AddCost(cost);
			}
			// Set even when no car exists, so later REPETITION and SKIPPER rows look at the cost
			// id, which may still be -1.
			lastloaded = LatestLoadedModule.Cost;
		}

		public static void Appointment_Add(Appointment app)
		{
			if (cars.Count > 0)
			{
				lastaddedappointmentid = ((Car)cars[cars.Count - 1]).AddAppointment(app);
			}
			lastloaded = LatestLoadedModule.Appointment;
		}


		public static void AddFilter(Filter fi)
		{
			// Before any car exists, the filter becomes the global one.
			if (cars.Count > 0)
			{	
				((Car)cars[cars.Count-1]).Filter = fi;
			}
			else
			{
				Config.Filter = fi;
			}
		}

		private static void AddRepetition(Repetition rep)
		{
			// lastloaded holds one value, so at most one of the two branches applies the
			// repetition.
			if (lastloaded == LatestLoadedModule.Appointment && cars.Count > 0 && lastaddedappointmentid != -1)
			{
				((Car)cars[cars.Count-1]).GetAppointment(lastaddedappointmentid, true).SetRepetition(rep);
			}

			if (lastloaded == LatestLoadedModule.Cost && cars.Count > 0 && lastaddedcostid != -1)
			{
				((Car)cars[cars.Count-1]).GetCost(lastaddedcostid).SetRepetition(rep);
			}
		}

		private static void AddSkipper(DateTime dt)
		{
			// Adds a date to be skipped to the last loaded appointment or cost, chosen by
			// lastloaded.
			if (lastloaded == LatestLoadedModule.Appointment && cars.Count > 0 && lastaddedappointmentid != -1)
			{
				((Car)cars[cars.Count - 1]).GetAppointment(lastaddedappointmentid, true).AddRepetitionSkipper(dt);
			}

			if (lastloaded == LatestLoadedModule.Cost && cars.Count > 0 && lastaddedcostid != -1)
			{
				((Car)cars[cars.Count - 1]).GetCost(lastaddedcostid).AddRepetitionSkipper(dt);
			}
		}

		private static void AddSkipper(double odo)
		{
			// Same as the date overload, but for an odometer value.
			if (lastloaded == LatestLoadedModule.Appointment && cars.Count > 0 && lastaddedappointmentid != -1)
			{
				((Car)cars[cars.Count - 1]).GetAppointment(lastaddedappointmentid, true).AddRepetitionSkipper(odo);
			}

			if (lastloaded == LatestLoadedModule.Cost && cars.Count > 0 && lastaddedcostid != -1)
			{
				((Car)cars[cars.Count - 1]).GetCost(lastaddedcostid).AddRepetitionSkipper(odo);
			}
		}

		private static void AddLogBookEntry(LogBookEntry lbe)
		{
			// Dropped when no car exists.
			if (cars.Count > 0)
			{
				((Car)cars[cars.Count - 1]).LogBook.Add(lbe);
			}
		}

		private static void AddCheckListItem(CheckListItem cli)
		{
			// Dropped when no car exists; otherwise attached to the last car added.
			if (cars.Count > 0)
			{
				((Car)cars[cars.Count - 1]).AddCheckListItem(cli);
			}
		}
	}
}
