/*
 * Holds one vehicle's fill-ups, costs, appointments, check-list items, categories and log book in
 * memory, and derives totals, consumption, route, cost per distance, CO2 and mileage estimates
 * from them for display and for semicolon-separated export. Fill-ups, costs and appointments are
 * kept sorted as they are inserted. The UI addresses fill-ups and date appointments by an index
 * into the slice that passes the active date window, taken from this car's own Filter or from the
 * global Config.Filter. Repeating costs and appointments are stored as a master entry plus
 * generated clones that point back to it, and deletes and replacements rebuild those clones from
 * the masters. Several totals are cached in private fields and recomputed when the filter window,
 * the item count or the configured unit changes, while ToStringDB and ParseStringDB write and read
 * the car's own record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace AutoManager_core
{
    /// <summary>
    /// Lists are exposed by position. Fill-ups and date appointments use a filtered index, which
    /// ConvertFillup or ConvertAppointment shifts by the first in-window position. Everything else
    /// uses the raw list index. Most getters that return arrays write that raw index back into each
    /// item's ID, so an ID is only current until the next insert or delete.
    /// </summary>
    public class Car
    {
        /// <summary>
        /// Fuel kind. CO2Average picks its per-type factor from it, and ToStringDB stores it as its
        /// integer value, so reordering the members changes what saved records mean.
        /// </summary>
        public enum CarTypes { Petrol, Diesel, LPG, CNG };
        /// <summary>
        /// Unit of every odometer reading and length of this car. Values are turned into the other
        /// unit only through KM2MI and MI2KM. ToStringDB also stores it as an integer.
        /// </summary>
        public enum OdometerUnits { Kilometer, Miles };
        /// <summary>
        /// Display unit for consumption. The two mpg kinds make FillUp_Amount sum gallons and the
        /// other two make it sum litres, so the amount's unit follows this choice.
        /// </summary>
        public enum ConsumptionTypes { MilesPerGallonUS, MilesPerGallonUK, LitersOn100km, KilometersPerLiter };

        #region Car Members (Private)

        /// <summary>
        /// Reading entered for the car itself. CurrentOdometer falls back to it only while there
        /// are no fill-ups.
        /// </summary>
        private double odometer;
        private string sign;
        private string name;
        private string description;
        /// <summary>
        /// Kept sorted by date, then by odometer, by AddFillup. The filtered bounds, lengths and
        /// totals all rely on that order.
        /// </summary>
        List<FillUp> fillups;
        /// <summary>
        /// Kept ordered by AddCost within each kind: date costs by date, odometer costs by reading,
        /// sharing one list.
        /// </summary>
        List<Cost> costs;
        /// <summary>
        /// Ordered the same way as costs, by AddAppointment.
        /// </summary>
        List<Appointment> appointments;
        List<Category> categories;
        List<CheckListItem> checklistitems;

        /// <summary>
        /// Stays null until the LogBook property first builds it.
        /// </summary>
        LogBook logbook;
        
        CarTypes cartype;
        OdometerUnits odotype;

        /// <summary>
        /// When true, the thresholds come from Config.Filter and the car's own filter is ignored.
        /// Both constructors that do not take the flag leave it true.
        /// </summary>
        bool useglobalfilter = true;
        /// <summary>
        /// The car's own filter, used only while useglobalfilter is false.
        /// </summary>
        Filter filter = new Filter();

        // interpolation variables
        private double yearlymilage = -1;
        /// <summary>
        /// Both mileage estimates are -1 until FillUp_RecalculateLength finds a positive distance
        /// in the current calendar year. The Interpolation string properties show - for -1.
        /// </summary>
        private double monthlymilage = -1;
        /// <summary>
        /// The count fields start at -1, which no list length equals, so the first lookup always
        /// scans.
        /// </summary>
        private int old_GetFillUpFilteredMinID_count = -1;
        private int old_GetFillUpFilteredMinID = -1;
        private int old_GetFillUpFilteredMaxID_count = -1;
        private int old_GetFillUpFilteredMaxID = -1;

        // fillup properties
        private Money fillup_last_costs = new Money(0, Config.StandardCurrency);
        /// <summary>
        /// -1 means not computed yet. ReplaceFillup and DropTotalsOfAnotherFilter set it back to -1
        /// to force a new sum.
        /// </summary>
        private int fillup_last_costs_counter = -1;
        /// <summary>
        /// Same cache for FillUp_CostsAbsolute, which includes the first filtered fill-up.
        /// </summary>
        private Money fillup_last_costs_abs = new Money(0, Config.StandardCurrency);
        private int fillup_last_costs_counter_abs = -1;
        /// <summary>
        /// Cached FillUp_Amount, in the unit recorded in fillup_last_amount_type.
        /// </summary>
        private double fillup_last_amount = -1;
        /// <summary>
        /// Filtered count the amount was summed for. -1 forces a new sum.
        /// </summary>
        private double fillup_last_amount_count = -1;
        /// <summary>
        /// Consumption unit the cached amount was summed in. A change of
        /// Config.StandardConsumptionType makes FillUp_Amount sum again.
        /// </summary>
        private ConsumptionTypes fillup_last_amount_type;
        // cost properties
        private int cost_last_income = -1;
        /// <summary>
        /// Cost counts that the income and expense totals were summed for. Together with the null
        /// checks on curIncome and curExpenses, they decide whether a sum is redone.
        /// </summary>
        private int cost_last_expenses = -1;
        /// <summary>
        /// null marks the total as stale. ReplaceCost and DropTotalsOfAnotherFilter set both to
        /// null.
        /// </summary>
        private Money curIncome;
        private Money curExpenses;
        // the filter window the cached totals above were summed over
        private DateTime totals_filter_min, totals_filter_max;
        /// <summary>
        /// Set when the filter source or the car's filter changes. They force the next minimum or
        /// maximum fill-up lookup to rescan, and that lookup clears them.
        /// </summary>
        bool recalMin = false;
        bool recalMax = false;

        #endregion

        /// <summary>
        /// Trims name, sign and description, so none of them may be null. The log book is not
        /// created here, and useglobalfilter keeps its default of true.
        /// </summary>
        public Car(string name, string description, string sign, double odometer, CarTypes cartype, OdometerUnits odotype)
        {
            this.odometer = odometer;
            this.sign = sign.Trim();
            this.name = name.Trim();
            this.description = description.Trim();
            this.cartype = cartype;
            this.odotype = odotype;
            fillups = new List<FillUp>();
            costs = new List<Cost>();
            categories = new List<Category>();
            appointments = new List<Appointment>();
            checklistitems = new List<CheckListItem>();
        }

        /// <summary>
        /// Same as the six-argument constructor but also sets whether the global filter applies;
        /// ParseStringDB uses it. Note the parameter order: name, description, sign.
        /// </summary>
        public Car(string name, string description, string sign, double odometer, CarTypes cartype, OdometerUnits odotype, bool useglobalfilter)
        {
            this.odometer = odometer;
            this.sign = sign.Trim();
            this.name = name.Trim();
            this.description = description.Trim();
            this.cartype = cartype;
            this.odotype = odotype;
            this.useglobalfilter = useglobalfilter;
            fillups = new List<FillUp>();
            costs = new List<Cost>();
            categories = new List<Category>();
            appointments = new List<Appointment>();
            checklistitems = new List<CheckListItem>();
        }

        /// <summary>
        /// Not stored per car: every read returns Config.StandardConsumptionType, so a
        /// configuration change alters every car's amounts and strings. FillUp_Amount remembers the
        /// type it summed in and sums again when this differs.
        /// </summary>
        public ConsumptionTypes MyConsumptionType
        {
            get
            {
                return Config.StandardConsumptionType;
            }
        }

        /// <summary>
        /// Builds an empty LogBook on first access, so callers never see null.
        /// </summary>
        public LogBook LogBook
        {
            get
            {
                if (logbook == null)
                {
                    logbook = new LogBook();
                }
                return logbook;
            }
        }

        /// <summary>
        /// Writes every entry from LogBook.GetAllEntries as one semicolon-separated line under a
        /// translated header, overwriting tofn. On any exception it closes the writer, restores the
        /// cursor and returns false, and the file may then be partly written.
        /// </summary>
        public bool ExportLogbook(string tofn, bool unfiltered)
        {
            StreamWriter sw = null;
            // trenn is the field separator and sstrich an empty string, so strich is just ";"
            // between fields.
            string trenn = ";";

            string sstrich = "";
            string strich = sstrich + trenn + sstrich;
            try
            {
                // The wait cursor is shown while writing. Both the success path and the catch
                // reset it to the default.
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();
                // Open File
                sw = new StreamWriter(tofn, false, Encoding.Default);

                // Write Headlines
                sw.WriteLine(sstrich+Config.Language.Translate("Status")+strich
                    +Config.Language.Translate("Date")+ strich 
                    +Config.Language.Translate("Odometer")+"1"+strich
                    +Config.Language.Translate("Odometer")+"2"+strich
                    +Config.Language.Translate("Purpose")+strich
                    +Config.Language.Translate("Start")+strich
                    +Config.Language.Translate("Start street")+strich
                    +Config.Language.Translate("Start city")+strich
                    +Config.Language.Translate("Destination")+strich
                    +Config.Language.Translate("Destination street")+strich
                    +Config.Language.Translate("Destination city")+strich
                    +Config.Language.Translate("Duration")+strich
                    +Config.Language.Translate("Length")+trenn
                     +sstrich);

                string line = sstrich;

                // Write Data

                LogBookEntry[] lbes = LogBook.GetAllEntries();
   
                for (int i = 0; i < lbes.Length; i++)
                {
                    line = sstrich;
                    switch (lbes[i].mystate)
                    {
                        case LogBookEntry.State.Active:
                            line += Config.Language.Translate("Active") + strich;
                            break;
                        case LogBookEntry.State.Closed:
                            line += Config.Language.Translate("Closed") + strich;
                            break;
                        case LogBookEntry.State.Cancelled:
                            line += Config.Language.Translate("Cancelled") + strich;
                            break;
                    }


                    // The short date format follows the current culture, so the file differs
                    // between regional settings.
                    line += lbes[i].start_datetime.ToShortDateString() + strich;
                    // Readings are rounded to whole units. Math.Round rounds halves to even, so
                    // 1234.5 becomes 1234 and 1235.5 becomes 1236.
                    line += Math.Round(lbes[i].start_odometer, 0) + strich;
                    line += Math.Round(lbes[i].end_odometer, 0) + strich;
                    line += lbes[i].zweck + strich;
                    line += lbes[i].start_name + strich;
                    line += lbes[i].start_strasse + strich;
                    line += lbes[i].start_ort + strich;
                    line += lbes[i].end_name + strich;
                    line += lbes[i].end_strasse + strich;
                    line += lbes[i].end_ort + strich;
                    // Duration and length are computed only for finished entries, while active
                    // ones get "-" in both columns. Example: start reading 52000 and end reading
                    // 52180 give a length of 180.
                    if (lbes[i].mystate == LogBookEntry.State.Cancelled || lbes[i].mystate == LogBookEntry.State.Closed)
                    {
                        // TimeSpan.ToString gives days.hours:minutes:seconds, e.g. 1.02:30:00 for
                        // one day and two and a half hours.
                        line += (lbes[i].end_datetime - lbes[i].start_datetime).ToString() + strich;
                        line += Math.Round(lbes[i].end_odometer - lbes[i].start_odometer, 0) + sstrich;
                    }else{
                        line += "-"+strich;
                        line += "-"+sstrich;
                    }
                    sw.WriteLine(line);
                }
                // Closing flushes the buffered lines. Until then the file on disk may be
                // incomplete.
                sw.Close();

                // Restore Cursor
                Cursor.Current = Cursors.Default;
                Cursor.Hide();

            }
            catch (Exception)
            {
                // The writer is closed on failure too, so the file handle is released.
                if (sw != null)
                {
                    sw.Close();
                }
                Cursor.Current = Cursors.Default;
                Cursor.Hide();
                return false;
            }

            return true;
        }

        #region Filter

        /// <summary>
        /// Flags both filtered fill-up bounds for a rescan only when the value actually changes.
        /// The cached totals detect the switch themselves through DropTotalsOfAnotherFilter.
        /// </summary>
        public bool UseGlobalFilter
        {
            set
            {
                if (useglobalfilter != value)
                {
                    recalMax = true;
                    recalMin = true;
                }
                useglobalfilter = value;
            }
            get
            {
                return useglobalfilter;
            }
        }

        /// <summary>
        /// Drops the cached fill-up and cost totals once the filter's window differs from the one
        /// they were summed over: a new filter of the car, the global filter chosen or changed.
        /// </summary>
        private void DropTotalsOfAnotherFilter()
        {
            // totals_filter_min and totals_filter_max start as default(DateTime), so the first
            // call with any other window records it and clears the caches.
            DateTime min = FilterThreshold_Minimum, max = FilterThreshold_Maximum;
            if (totals_filter_min != min || totals_filter_max != max)
            {
                totals_filter_min = min;
                totals_filter_max = max;
                // A counter of -1 never matches a count, so the fill-up sums run again. Null
                // totals make the cost sums run again.
                fillup_last_costs_counter = fillup_last_costs_counter_abs = -1;
                fillup_last_amount_count = -1;
                curIncome = curExpenses = null;
            }
        }

        /// <summary>
        /// Lower bound of the active window, from Config.Filter when the global filter is used and
        /// from this car's filter otherwise. Types with an open lower side return today minus 100
        /// years.
        /// </summary>
        private DateTime FilterThreshold_Minimum
        {
            get
            {
                Filter f = filter;

                if (useglobalfilter)
                {
                    f = Config.Filter;
                }

                switch (f.Type)
                {
                    case Filter.FilterTypes.None:
                        return DateTime.Today.AddYears(-100);
                    // Month ignores StartFilter's year. A StartFilter in March gives 1 March of
                    // the current year.
                    case Filter.FilterTypes.Month:
                        return new DateTime(DateTime.Today.Year, f.StartFilter.Month, 1);
                    case Filter.FilterTypes.Year:
                        return new DateTime(f.StartFilter.Year, 1, 1);
                    case Filter.FilterTypes.YearMonth:
                        return new DateTime(f.StartFilter.Year, f.StartFilter.Month, 1);
                    case Filter.FilterTypes.Startfiltered:
                        return f.StartFilter;
                    case Filter.FilterTypes.Endfiltered:
                        return DateTime.Today.AddYears(-100);
                    case Filter.FilterTypes.Blockfiltered:
                        return f.StartFilter;
                    default:
                        return DateTime.Today.AddYears(-100);
                }
            }
        }

        /// <summary>
        /// Upper bound, paired with FilterThreshold_Minimum case by case. Types with an open upper
        /// side return today plus 100 years.
        /// </summary>
        private DateTime FilterThreshold_Maximum
        {
            get
            {
                Filter f = filter;
                if (useglobalfilter)
                {
                    f = Config.Filter;
                }

                switch (f.Type)
                {
                    case Filter.FilterTypes.None:
                        return DateTime.Today.AddYears(100);
                    case Filter.FilterTypes.Month:
                        // The month's last day comes from DateTime.DaysInMonth. For example,
                        // February of a leap year ends on the 29th.
                        return new DateTime(DateTime.Today.Year, f.StartFilter.Month, DateTime.DaysInMonth(DateTime.Today.Year,f.StartFilter.Month));
                    case Filter.FilterTypes.Year:
                        return new DateTime(f.StartFilter.Year, 12, 31);
                    case Filter.FilterTypes.YearMonth:
                        return new DateTime(f.StartFilter.Year, f.StartFilter.Month, DateTime.DaysInMonth(f.StartFilter.Year, f.StartFilter.Month));
                    case Filter.FilterTypes.Startfiltered:
                        return DateTime.Today.AddYears(100);
                    case Filter.FilterTypes.Endfiltered:
                        return f.EndFilter;
                    case Filter.FilterTypes.Blockfiltered:
                        return f.EndFilter;
                    default:
                        return DateTime.Today.AddYears(100);
                }
            }
        }

        /// <summary>
        /// Both bounds are inclusive and compared by date alone, as the fill-ups' are.
        /// </summary>
        public bool FilterUsageCheck(DateTime dt)
        {
            // Both thresholds are re-evaluated on every call, so a change of the global filter
            // takes effect at once.
            if (dt.Date >= FilterThreshold_Minimum.Date && dt.Date <= FilterThreshold_Maximum.Date)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region CheckList

        /// <summary>
        /// add check list item
        /// </summary>
        /// <param name="cli"></param>
        public void AddCheckListItem(CheckListItem cli)
        {
            // Guards against a null list, although both constructors create it. Null items are not
            // rejected.
            if (checklistitems == null)
            {
                checklistitems = new List<CheckListItem>();
            }
			
            checklistitems.Add(cli);
        }

        /// <summary>
        /// get checklist item count
        /// </summary>
        public int CheckListItem_Count
        {
            get
            {
                if (checklistitems == null)
                {
                    return 0;
                }
                return checklistitems.Count;
            }
        }

        /// <summary>
        /// get check list item
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public CheckListItem GetCheckListItem(int id)
        {
            // Out-of-range ids, negative ones included, give null rather than an exception.
            if (checklistitems.Count > 0 && id >= 0 && id < checklistitems.Count)
            {
                return checklistitems[id];
            }
            return null;
        }

        /// <summary>
        /// remove checklist item
        /// </summary>
        /// <param name="id">item id</param>
        public void DeleteCheckListItem(int id)
        {
            if (checklistitems.Count > 0 && id >= 0 && id < checklistitems.Count)
            {
                checklistitems.RemoveAt(id);
            }
        }

        /// <summary>
        /// replace check list item
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="newitem">new item</param>
        public void ReplaceCheckListItem(int id, CheckListItem newitem)
        {
            // Replaces the item in place and keeps its position. Fill-ups and costs, by contrast,
            // are re-sorted when replaced.
            if (checklistitems.Count > 0 && id >= 0 && id < checklistitems.Count)
            {
                checklistitems.RemoveAt(id);
                checklistitems.Insert(id, newitem);
            }
        }

        /// <summary>
        /// Renames the category on every item whose category compares equal to oldname under the
        /// current culture. The new name is trimmed.
        /// </summary>
        public void ReplaceCheckListItemCategory(string oldname, string newname)
        {
            for (int i = 0; i < checklistitems.Count; i++)
            {
                CheckListItem item = checklistitems[i];
                if (item.Category.CompareTo(oldname) == 0)
                {
                    item.Category = newname.Trim();
                    // item is the same object already in the list, so ReplaceCheckListItem puts it
                    // back at its own index.
                    ReplaceCheckListItem(i, item);
                }
            }
        }

        /// <summary>
        /// Each item's ID is set to its list index before filtering, even for items that are then
        /// not returned.
        /// </summary>
        public CheckListItem[] GetCheckListItems(string categoryFilter)
        {
            List<CheckListItem> gets = new List<CheckListItem>();

            for (int i = 0; i < CheckListItem_Count; i++)
            {
                CheckListItem cli = GetCheckListItem(i);
                cli.ID = i;
                // A filter that is blank after trimming matches every item. Otherwise the category
                // must compare equal.
                if ((cli.Category.CompareTo(categoryFilter) == 0) || (categoryFilter.Trim().Length == 0))
                {
                    gets.Add(cli);
                }
            }

            CheckListItem[] result = new CheckListItem[gets.Count];
            for (int i = 0; i <gets.Count; i++)
            {
                result[i] = gets[i];
            }

            return result;
        }

        #endregion 

        #region FillUp

        /// <summary>
        /// Returns the index of the first fillup dated on or after the filter minimum. The result
        /// is cached and rescanned only when recalMin is set or the list length differs from the
        /// stored count. If no fillup matches, it is -1.
        /// </summary>
        private int GetFillUpFilteredMinID()
        {
            // Compares dates only. Because the list is sorted by date, the first hit is the lower
            // edge of the window. Example: dates 3 Jan, 9 Feb and 2 Mar with minimum 1 Feb give 1.
            if (recalMin || fillups.Count != old_GetFillUpFilteredMinID_count)
            {
                old_GetFillUpFilteredMinID = -1;
                for (int i = 0; i < fillups.Count; i++)
                {
                    if (fillups[i].DateTime.Date >= FilterThreshold_Minimum.Date)
                    {
                        old_GetFillUpFilteredMinID = i;
                        break;
                    }
                }
                recalMin = false;
            }

            return old_GetFillUpFilteredMinID;
        }

        /// <summary>
        /// Mirror of the minimum lookup. Scans from the end for the last fillup dated on or before
        /// the filter maximum, -1 when none matches.
        /// </summary>
        private int GetFillUpFilteredMaxID()
        {
            // Example: dates 3 Jan, 9 Feb and 2 Mar with maximum 28 Feb give 1, so together with a
            // minimum of 1, FillUp_Count is 1 - 1 + 1 = 1.
            if (recalMax || fillups.Count != old_GetFillUpFilteredMaxID_count)
            {
                old_GetFillUpFilteredMaxID = -1;
                for (int i = fillups.Count - 1; i >= 0; i--)
                {
                    if (fillups[i].DateTime.Date <= FilterThreshold_Maximum.Date)
                    {
                        old_GetFillUpFilteredMaxID = i;
                        break;
                    }
                }
                recalMax = false;
            }

            return old_GetFillUpFilteredMaxID;
        }

        /// <summary>
        /// convert the actual gui id of a fillup item into an absolute id
        /// </summary>
        /// <param name="id">the gui id of an fillup item</param>
        /// <returns></returns>
        private int ConvertFillup(int id)
        {
            // Adds the first in-window index, so with a minimum of 3, gui id 0 becomes list index
            // 3. With no fill-up in the window the minimum is -1, gui id 0 maps to -1, and the
            // callers' range checks then return null or do nothing.
            return GetFillUpFilteredMinID() + id;
        }

        /// <summary>
        /// add a new fillup to the car
        /// </summary>
        /// <param name="fillup">the fillup which should be added to the car</param>
        /// <returns></returns>
        public int AddFillup(FillUp fillup)
        {
            // -1 marks that no later fill-up was found, so the new one goes at the end.
            int fupID = -1;

            // if fillup list is empty then just add it
            if (fillups.Count == 0)
            {
                // A first fill-up is added without FillUp_RecalculateLength, which would return at
                // once for a single element anyway.
                fillups.Add(fillup);
                return (fillups.Count - 1);
            }
            
            // find valid id
            for (int i = 0; i < fillups.Count; i++)
            {
                // Inserts before the first fill-up dated later, or dated the same day with a
                // higher reading. Example: with 5 May at 10200 and 5 May at 10600, a new 5 May at
                // 10400 goes to index 1. An equal date and reading goes after the existing one.
                if (fillups[i].DateTime.Date > fillup.DateTime.Date)
                {
                    fupID = i;
                    break;
                }else{
                    if (fillups[i].DateTime.Date == fillup.DateTime.Date)
                    {
                        if (fillups[i].Odometer > fillup.Odometer)
                        {
                            fupID = i;
                            break;
                        }
                    }
                }
            }

            // add new fillup at "fupid"
            // not found an id; id is end of list
            if (fupID == -1)
            {
                fillups.Add(fillup);
                // While Data.IsLoading is set, lengths are not recalculated per insert.
                // FillUp_RecalculateLength has to be called once afterwards, or Length and FillSum
                // do not reflect the loaded order.
                if (!Data.IsLoading)
                {
                    FillUp_RecalculateLength();
                }
                // Returns the absolute list index, not a filtered gui id.
                return fillups.Count - 1;
            }
            else
            {
                fillups.Insert(fupID, fillup);
                if (!Data.IsLoading)
                {
                    FillUp_RecalculateLength();
                }
                return fupID;
            }

        }

        /// <summary>
        /// recalculate lengths
        /// </summary>
        public void FillUp_RecalculateLength()
        {

            // if 0 or 1 elements return
            if (fillups.Count <= 1)
            {
                // With zero or one fill-up, the stored Length and FillSum values and both mileage
                // estimates are left unchanged.
                return;
            }

            // calculate amount
            double sum = 0;
            FillUp fupTemp;
            // When the first fill-up is a full refill, last_full_refill starts at 0. The loop then
            // gives index 0 a Length of 0 and a FillSum of its own litres, not -1.
            int last_full_refill = -1;
            if (fillups[0].FullRefill)
            {
                last_full_refill = 0;
            }

            // Litres of partial fill-ups accumulate in sum until the next full refill. That refill
            // gets the distance since the previous full refill and all litres added since, its own
            // included. Example: full at 1000, partial 20 l at 1300, full 30 l at 1600 give the
            // last one Length 600 and FillSum 50. The partial fill-up's values are not touched.
            for (int i = 0; i < fillups.Count; i++)
            {
                fupTemp = fillups[i];
                if (fupTemp.FullRefill)
                {
                    // full refill
                    // calculate consumption
                    if (last_full_refill >= 0)
                    {
                        fupTemp.Length = fupTemp.Odometer - fillups[last_full_refill].Odometer;
                        fupTemp.FillSum = sum + fillups[i].ToLitre().Value;
                        sum = 0;
                        last_full_refill = i;
                    }
                    else
                    {
                        // first fillup
                        last_full_refill = i;
                        // A full refill with no earlier full refill gets -1 for both, which
                        // GetFillupConsumption reports as not computable.
                        fupTemp.Length = -1;
                        fupTemp.FillSum = -1;
                    }
                }
                else
                {
                    // no full refill
                    sum += fillups[i].ToLitre().Value;
                }
            }

            // calculate milage average
            yearlymilage = -1;
            monthlymilage = -1;

            // Any exception is swallowed, and estimates not yet assigned stay -1.
            try
            {
                int pos = fillups.Count - 1;
                double gesammtfahrzeug = 0;
                // Walks back from the newest fill-up while it is dated in the current calendar
                // year, adding Length values, including -1 and 0 markers. pos++ then points at the
                // oldest such fill-up. If the newest one is from another year, nothing is summed
                // and no estimate is made.
                while ((pos >= 0) && fillups[pos].DateTime.Year == DateTime.Today.Year)
                {
                    gesammtfahrzeug += fillups[pos].Length;
                    pos--;
                }
                pos++;

                if (gesammtfahrzeug > 0)
                {
                    TimeSpan ts1 = fillups[fillups.Count - 1].DateTime - fillups[pos].DateTime;
                    DateTime lastdateinyear = new DateTime(DateTime.Today.Year, 12, 31);
                    TimeSpan ts2 = lastdateinyear - fillups[fillups.Count - 1].DateTime;
                    // Extrapolates over the rest of the year by days. Example: 1200 counted, 60
                    // days from the oldest to the newest fill-up this year and 300 days left to 31
                    // December give 1200 × 301 / 61 ≈ 5921, so the yearly estimate is about 7121.
                    double leftDrives = (gesammtfahrzeug) * (ts2.Days + 1) / (ts1.Days + 1);
                    // Divides by the calendar months spanned, both ends counted. With the oldest
                    // fill-up in January and the newest in March, 1200 gives 1200 / 3 = 400.
                    monthlymilage = gesammtfahrzeug / (fillups[fillups.Count - 1].DateTime.Month 
                        - fillups[pos].DateTime.Month + 1);
                    // ts1.Days is 0 when the counted fill-ups lie within one day. The yearly
                    // figure is then the monthly one times 12.
                    if (ts1.Days == 0)
                    {
                        yearlymilage = monthlymilage * 12;
                    }
                    else
                    {
                        yearlymilage = gesammtfahrzeug + leftDrives;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// get the count of filtered fillups
        /// </summary>
        public int FillUp_Count
        {
            get
            {
                // Both bounds must exist, otherwise the count is 0. Example: a minimum of 3 and a
                // maximum of 7 give 5 filtered fill-ups.
                if (GetFillUpFilteredMaxID() == -1 ||
                    GetFillUpFilteredMinID() == -1)
                {
                    return 0;
                }
                else
                {
                    return GetFillUpFilteredMaxID() - GetFillUpFilteredMinID() + 1;
                }
            }
        }

        /// <summary>
        /// get the count of unfiltered fillups
        /// </summary>
        public int FillUp_CountUF
        {
            get
            {
                // Counts every fill-up regardless of the filter. Use it with GetFillupUnfiltered
                // and with the unfiltered flag of the consumption methods.
                return fillups.Count;
            }
        }

        /// <summary>
        /// get a fillup by its gui id (condisder filtering)
        /// </summary>
        /// <param name="id">the gui id</param>
        /// <returns></returns>
        public FillUp GetFillup(int id)
        {
            // id is a position within the filtered slice and is shifted to a list index before the
            // range check.
            id = ConvertFillup(id);

            if (fillups.Count > 0 && id >= 0 && id < fillups.Count)
            {
                return fillups[id];
            }
            return null;
        }

        /// <summary>
        /// Takes a raw list index, so it can reach fill-ups outside the window.
        /// </summary>
        public FillUp GetFillupUnfiltered(int id)
        {
            if (fillups.Count > 0 && id >= 0 && id < fillups.Count)
            {
                return fillups[id];
            }
            return null;
        }

        /// <summary>
        /// replace a fillup with a new one
        /// </summary>
        /// <param name="id">the gui id of the old one</param>
        /// <param name="newfup">the new fillup</param>
        public void ReplaceFillup(int id, FillUp newfup)
        {
            // id is a filtered gui id. Out-of-range ids leave the list and caches unchanged.
            id = ConvertFillup(id);

            if (fillups.Count > 0 && id >= 0 && id < fillups.Count)
            {
                // The counters are reset because a replacement leaves the count the same, and the
                // count-keyed caches would not notice it.
                fillups.RemoveAt(id);
                fillup_last_costs_counter = fillup_last_costs_counter_abs = -1;
                fillup_last_amount_count = -1;
                // AddFillup re-sorts, so the new fill-up may land at another index than the one it
                // replaced. It also recalculates lengths unless loading.
                AddFillup(newfup);
            }
        }

        /// <summary>
        /// deleta a fillup by its gui id
        /// </summary>
        /// <param name="id">the gui id</param>
        public void DeleteFillup(int id)
        {
            id = ConvertFillup(id);

            if (fillups.Count > 0 && id >= 0 && id < fillups.Count)
            {
                // Recalculating at once redoes the following full refill's Length and FillSum
                // without the deleted fill-up.
                fillups.RemoveAt(id);
                FillUp_RecalculateLength();
            }
        }

        /// <summary>
        /// get the sum of overall fillup costs 
        /// (costs per fillup * fillupamount)
        /// </summary>
        public Money FillUp_Costs
        {
            get
            {
                // The caches are dropped first if the window moved. The sum then runs again only
                // when the filtered count differs from the cached one.
                DropTotalsOfAnotherFilter();
                int cnt = FillUp_Count;
                if (fillup_last_costs_counter != cnt)
                {
                    // skip first fillup
                    double temp = 0;
                    // Starts at 1, so the first filtered fill-up's costs are left out, matching
                    // FillUp_Amount. FillUp_CostsAbsolute includes it. Example: costs of 50, 40
                    // and 60 give 100 here and 150 there.
                    for (int i = 1; i < cnt; i++)
                    {
                        // Each fill-up's OverallCosts goes through ToStandardCurrency before
                        // adding, and the sum is stored in Config.StandardCurrency.
                        temp += GetFillup(i).OverallCosts.ToStandardCurrency().Value;
                    }
                    fillup_last_costs_counter = cnt;
                    fillup_last_costs = new Money(temp, Config.StandardCurrency);
                }

                return fillup_last_costs;
            }
        }

        /// <summary>
        /// get the sum of overall fillup costs 
        /// (costs per fillup * fillupamount)
        /// </summary>
        public Money FillUp_CostsAbsolute
        {
            get
            {
                DropTotalsOfAnotherFilter();
                int cnt = FillUp_Count;
                // Resums from index 0 whenever the filtered count differs from the one it last
                // summed for.
                if (cnt != fillup_last_costs_counter_abs)
                {
                    double temp = 0;
                    for (int i = 0; i < cnt; i++)
                    {
                        temp += GetFillup(i).OverallCosts.ToStandardCurrency().Value;
                    }
                    fillup_last_costs_counter_abs = cnt;
                    fillup_last_costs_abs = new Money(temp, Config.StandardCurrency);
                }

                return fillup_last_costs_abs;
            }
        }

        /// <summary>
        /// get the sum of all fillup amounts
        /// </summary>
        public double FillUp_Amount
        {
            get
            {
                // return quickly when no fillups are present and recalculation is not necessary
                DropTotalsOfAnotherFilter();
                // Fewer than two filtered fill-ups give -1 without touching the cache.
                int cnt = FillUp_Count;
                if (cnt > 1)
                {
                    // Sums again when the count or the configured unit has changed since the last
                    // sum.
                    if (fillup_last_amount_count != cnt || fillup_last_amount_type != MyConsumptionType)
                    {
                        double temp = 0;
                        // skip first fillup
                        for (int i = 1; i < cnt; i++)
                        {
                            // Entries with a Value of 0 or below are skipped. As in FillUp_Costs,
                            // the first filtered fill-up is not counted, so amount and costs cover
                            // the same fill-ups.
                            if (GetFillup(i).Value > 0)
                            {
                                if (MyConsumptionType == ConsumptionTypes.MilesPerGallonUK)
                                {
                                    // Exactly one of these four branches adds per fill-up:
                                    // imperial or US gallons for the mpg kinds, litres for both
                                    // metric kinds.
                                    temp += GetFillup(i).ToImperialGallon().Value;
                                }

                                if (MyConsumptionType == ConsumptionTypes.MilesPerGallonUS)
                                {
                                    temp += GetFillup(i).ToUSGallon().Value;
                                }

                                if (MyConsumptionType == ConsumptionTypes.LitersOn100km)
                                {
                                    temp += GetFillup(i).ToLitre().Value;
                                }

                                if (MyConsumptionType == ConsumptionTypes.KilometersPerLiter)
                                {
                                    temp += GetFillup(i).ToLitre().Value;
                                }
                            }
                        }
                        fillup_last_amount_count = cnt;
                        fillup_last_amount_type = MyConsumptionType;
                        fillup_last_amount = temp;
                    }
                    return fillup_last_amount;
                }
                return -1;
            }
        }

        /// <summary>
        /// FillUp_Amount with transleted unit as string
        /// </summary>
        public string FillUp_AmountString
        {
            get
            {
                // Both metric kinds are shown in litres. The amount is rounded to three decimals.
                switch (MyConsumptionType)
                {
                    case ConsumptionTypes.KilometersPerLiter:
                    case ConsumptionTypes.LitersOn100km:
                        return Math.Round(FillUp_Amount, 3) + " " + Config.Language.Translate("Litres");
                    case ConsumptionTypes.MilesPerGallonUK:
                        return Math.Round(FillUp_Amount, 3) + " " + Config.Language.Translate("Gallons") + "(UK)";
                    case ConsumptionTypes.MilesPerGallonUS:
                        return Math.Round(FillUp_Amount, 3) + " " + Config.Language.Translate("Gallons") + "(US)";
                }
                return "";
            }
        }

        /// <summary>
        /// Uses the configured unit. With unfiltered false, id is a gui id within the window.
        /// </summary>
        public double GetFillupConsumption(int id, bool unfiltered)
        {
            return GetFillupConsumption(id, MyConsumptionType, unfiltered);
        }

        /// <summary>
        /// get fillup consumption
        /// </summary>
        /// <param name="id">gui id</param>
        /// <param name="ct">unit</param>
        /// <returns></returns>
        public double GetFillupConsumption(int id, ConsumptionTypes ct, bool unfiltered)
        {
            // Without unfiltered, id is shifted by ConvertFillup. With unfiltered, it is already a
            // raw list index.
            if (!unfiltered)
            {
                id = ConvertFillup(id);
            }

            if (fillups.Count > 0 && id >= 0 && id < fillups.Count)
            {
                double consumption = 0;
                double fillupamount = 0;

                // A single fill-up has nothing to measure against, so the result is -1.
                if (fillups.Count <= 1)
                {
                    return -1;
                }

                FillUp fillup = fillups[id];

                // A Length of 0 or -1, as FillUp_RecalculateLength sets for the first full refill,
                // gives -1.
                if (fillup.Length <= 0)
                {
                    return -1;
                }

                // go
                consumption = fillup.Length;
                // consumption starts as the distance and fillupamount as the litres summed into
                // FillSum. Each case converts them into its units and divides.
                fillupamount = fillup.FillSum;

                switch (ct)
                {
                    // Example for a kilometre car: Length 600 and FillSum 48 give 12.5 km/l, or 48
                    // × 100 / 600 = 8 l/100km. For a mile car, Length 300 mi is first turned into
                    // 482.7 km.
                    case ConsumptionTypes.KilometersPerLiter:
                        if (odotype == OdometerUnits.Miles)
                        {
                            consumption = MI2KM(consumption);
                        }
                        return (consumption / fillupamount);
                    case ConsumptionTypes.LitersOn100km:
                        if (odotype == OdometerUnits.Miles)
                        {
                            consumption = MI2KM(consumption);
                        }
                        return ((fillupamount * 100) / (consumption));
                    case ConsumptionTypes.MilesPerGallonUK:
                        // For mpg, the litres go through the FillUp conversion and kilometres
                        // through KM2MI: 600 km becomes 600 / 1.609 ≈ 372.9 mi.
                        fillupamount = FillUp.LITER2GALUK(fillupamount);
                        if (odotype == OdometerUnits.Kilometer)
                        {
                            consumption = KM2MI(consumption);
                        }
                        return (consumption / fillupamount);
                    case ConsumptionTypes.MilesPerGallonUS:
                        fillupamount = FillUp.LITER2GALUS(fillupamount);
                        if (odotype == OdometerUnits.Kilometer)
                        {
                            consumption = KM2MI(consumption);
                        }
                        return (consumption / fillupamount);
                }
            }
            // -1 also covers an id outside the list and an empty list.
            return -1;
        }

        public string GetFillupConsumptionString(int id, bool unfiltered)
        {
            return GetFillupConsumptionString(id, MyConsumptionType, unfiltered);
        }

        /// <summary>
        /// -1 becomes "]-[". km/l and mpg are rounded to whole numbers and l/100km to three
        /// decimals, so 8.0004 shows as 8.
        /// </summary>
        public string GetFillupConsumptionString(int id, ConsumptionTypes ct, bool unfiltered)
        {
            double d = GetFillupConsumption(id, ct, unfiltered);
            if (d != -1)
            {
                switch (ct)
                {
                    case ConsumptionTypes.KilometersPerLiter:
                        return Math.Round(d, 0) + " km/l";
                    case ConsumptionTypes.LitersOn100km:
                        return Math.Round(d, 3) + " l/100km";
                    case ConsumptionTypes.MilesPerGallonUK:
                        return Math.Round(d, 0) + " mpg(UK)";
                    case ConsumptionTypes.MilesPerGallonUS:
                        return Math.Round(d, 0) + " mpg(US)";
                }
                return "?";
            }
            return "]-[";
        }

        /// <summary>
        /// Writes fill-ups newest first, counting down from the last filtered or unfiltered index
        /// to 0, one semicolon-separated line each under a translated header. Returns false on any
        /// exception.
        /// </summary>
        public bool ExportFillups(string tofn, bool unfiltered)
        {
            StreamWriter sw = null;
            string trenn = ";";

            string sstrich = "";
            string strich = sstrich + trenn + sstrich;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();
                // Open File
                sw = new StreamWriter(tofn, false, Encoding.Default);

                // Write Headlines
                sw.WriteLine(sstrich 
                    + Config.Language.Translate("Date")+strich
                    + Config.Language.Translate("Odometer")+"["+ToShortOdometerUnitString(Config.ActiveCar.Unit)+"]"+strich
                    +Config.Language.Translate("Amount")+strich
                    +Config.Language.Translate("Overall costs") + "[" + Config.StandardCurrency.Name + "]"+strich
                    +Config.Language.Translate("Costs per unit") + "[" + Config.StandardCurrency.Name + "]"+strich
                    +Config.Language.Translate("Length")+"["+ToShortOdometerUnitString(Config.ActiveCar.Unit)+"]"+strich
                    +Config.Language.Translate("Full refill?")+strich
                    +Config.Language.Translate("Consumption")+strich
                    +Config.Language.Translate("Notes")+trenn+sstrich);
                // The header's odometer and length unit comes from Config.ActiveCar.Unit, not from
                // this car's own unit field.
                string line = sstrich;

                // Write Data
 
                int startidex = FillUp_Count - 1;
                // With no fill-ups the start index is -1, and only the header is written.
                if (unfiltered)
                {
                    startidex = FillUp_CountUF - 1;
                }

                FillUp temps;
                for (int i = startidex; i >= 0; i--)
                {
                    line = sstrich;
                    if (unfiltered)
                    {
                        temps = GetFillupUnfiltered(i);
                    }else{
                        // Filtered rows go through GetFillup, so index i is a position in the
                        // window.
                        temps = GetFillup(i);
                    }
                    line += temps.DateTime.ToShortDateString() + strich;
                    line += temps.Odometer + strich;
                    line += temps.Value + strich;
                    line += temps.OverallCosts.Value + strich;
                    line += temps.CostsPerUnit.Value + strich;
                    // A negative Length, the -1 marker, is written as "-".
                    if (temps.Length >= 0)
                    {
                        line += temps.Length + strich;
                    }else{
                        line += "-"+strich;
                    }
                    if (temps.FullRefill)
                    {
                        line += Config.Language.Translate("Yes")+strich;
                    }else{
                        line += Config.Language.Translate("No") + strich;
                    }
                    // Consumption is looked up with the same index and flag as the row, so both
                    // refer to the same fill-up. A missing value is written as -1.
                    line += GetFillupConsumption(i, unfiltered)+ strich;
                    line += temps.Notes.Replace(trenn,":") + sstrich;
                    sw.WriteLine(line);
                }
                sw.Close();

                // Restore Cursor
                Cursor.Current = Cursors.Default;
                Cursor.Hide();

            }
            catch (Exception)
            {
                if (sw != null)
                {
                    sw.Close();
                }
                Cursor.Current = Cursors.Default;
                Cursor.Hide();
                return false;
            }

            return true;
        }

        /// <summary>
        /// property for calculatinge the route value
        /// </summary>
        public double RouteValue
        {
            get
            {
                // Distance between the first and last filtered fill-up readings, in the car's
                // unit.
                double route = 0;

                // Example: readings of 52000 and 62000 give 10000. Fewer than two filtered
                // fill-ups give -1, which CostPerRoute and the consumption methods treat as having
                // no distance.
                int count = FillUp_Count;
                if (count > 1)
                {
                    route = GetFillup(count - 1).Odometer - GetFillup(0).Odometer;
                }
                else
                {
                    return -1;
                }

                return route;
            }
        }

        /// <summary>
        /// RouteValue with translated unit
        /// </summary>
        public string RouteValueString
        {
            get
            {
                // Appends the translated unit name to the raw RouteValue, which is not rounded.
                if (odotype == OdometerUnits.Kilometer)
                {
                    return RouteValue + " " + Config.Language.Translate("Kilometers");
                }
                else
                {
                    if (odotype == OdometerUnits.Miles)
                    {
                        return RouteValue + " " + Config.Language.Translate("Miles");
                    }
                }
                return "";
            }
        }

        #endregion

        /// <summary>
        /// add new cost element
        /// </summary>
        /// <param name="cost">cost element including ID=-1</param>
        /// <returns>id of new cost</returns>
        public int AddCost(Cost cost)
        {                        
            // A null cost returns -1 and changes nothing.
            if (cost == null)
            {
                return -1;
            }

            // cost.ID serves as the insertion index and ends up as the list position that is
            // returned.
            cost.ID = -1;

            if (costs.Count == 0)
            {
                cost.ID = 0;
            }
            else
            {
                for (int i = 0; i < costs.Count; i++)
                {
                    // Only costs of the same kind are compared. A date cost goes before the first
                    // date cost dated later, and an odometer cost before the first odometer cost
                    // with a higher reading. Costs of the other kind are stepped over.
                    if (costs[i].IsDateCost && cost.IsDateCost)
                    {
                        if (costs[i].DateTime.Date > cost.DateTime.Date)
                        {
                            cost.ID = i;
                            break;
                        }
                    }else{
                        if( costs[i].IsOdometerCost && cost.IsOdometerCost)
                        {
                            if( costs[i].Odometer > cost.Odometer)
                            {
                                cost.ID = i;
                                break;
                            }
                        }
                    }
                }
            }

            if (cost.ID == -1)
            {
                // not found an id; id is end of list
                cost.ID = costs.Count;
                // No later cost of the same kind was found, so the cost is appended and its ID is
                // the last position.
                costs.Add(cost);
            }
            else
            {
                // Items after the insertion point move up one, but their ID fields are not changed
                // here. Getters such as Cost_Gets rewrite IDs from positions.
                costs.Insert(cost.ID, cost);
            }

            // Check for Repetition
            if (cost.MasterID == -1)
            {
                // Only a master (MasterID -1) expands its repetition. The clones it adds carry the
                // master's index as MasterID, so the recursive AddCost calls for them do not
                // expand again.
                if (cost.Repetition.Mode != Repetition.RepetitionModes.Once)
                {
                    switch (cost.Repetition.Mode)
                    {
                        case Repetition.RepetitionModes.Odometerly:
                            // Each pass adds the interval and clones at the new reading while the
                            // previous reading is at most CurrentOdometer, so one clone lies
                            // beyond the current reading. Example: master at 10000, interval 5000
                            // and current 21000 give clones at 15000, 20000 and 25000. The
                            // interval has to be positive for the loop to end.
                            double vl = cost.Odometer;
                            while( vl <= CurrentOdometer)
                        {
                            Cost clonie = cost.Clone();
                                clonie.MasterID = cost.ID;
                                vl += cost.Repetition.Odometer;
                                // With an end reading set, generation stops before a clone past
                                // OdometerMaximum is made.
                                if (cost.Repetition.IsOdometerEnded && vl > cost.Repetition.OdometerMaximum)
                                {
                                    break;
                                }
                                clonie.Odometer = vl; 
                                // Skippers are added by DeleteCost for a deleted clone. That
                                // occurrence is left out, while later ones are still generated.
                                if (!cost.SkipperExists(vl))
                                {
                                    AddCost(clonie);
                                }
                            }
                            break;
                        case Repetition.RepetitionModes.Yearly:
                            // Yearly, Monthly and Weekly step forward from the master's date. Like
                            // the odometer case, they keep cloning while the previous date is not
                            // after today, so the last clone lies after today.
                            int tempYear = cost.DateTime.Year;
                            DateTime tempDateTime = cost.DateTime;
                            // A master whose DateTime equals DateTime.Today, midnight included,
                            // makes no clones at all.
                            if (tempDateTime != DateTime.Today)
                            {
                                while (tempDateTime <= DateTime.Today)
                                {
                                    Cost clonie = cost.Clone();
                                    clonie.MasterID = cost.ID;
                                    tempYear++;
                                    // 29 February falls on the 28th in the other years.
                                    tempDateTime = new DateTime(tempYear, clonie.DateTime.Month, Math.Min(clonie.DateTime.Day, DateTime.DaysInMonth(tempYear, clonie.DateTime.Month)));
                                    if (cost.Repetition.IsDateTimeEnded && tempDateTime > cost.Repetition.DateTimeMaximum)
                                    {
                                        break;
                                    }
                                    clonie.DateTime = tempDateTime;
                                    if (!cost.SkipperExists(tempDateTime))
                                    {
                                        AddCost(clonie);
                                    }
                                }
                            }
                            break;
                        case Repetition.RepetitionModes.Monthly:
                            // Keeps the master's day. A month too short for that day makes the
                            // DateTime constructor throw, and the catch skips that month. Example:
                            // a master on 31 January gives 31 March, 31 May and so on.
                            int tempMonth = cost.DateTime.Month;
                            int tempYear2 = cost.DateTime.Year;
                            DateTime tempDateTime2 = cost.DateTime;
                            if (tempDateTime2 != DateTime.Today)
                            {
                                while (tempDateTime2 <= DateTime.Today)
                                {
                                    Cost clonie = cost.Clone();
                                    clonie.MasterID = cost.ID;
                                    tempMonth++;
                                    if (tempMonth > 12)
                                    {
                                        tempMonth = 1;
                                        tempYear2++;
                                    }
                                    try
                                    {
                                        // A break inside this try still leaves the enclosing while
                                        // loop.
                                        tempDateTime2 = new DateTime(tempYear2, tempMonth, clonie.DateTime.Day);
                                        if (cost.Repetition.IsDateTimeEnded && tempDateTime2 > cost.Repetition.DateTimeMaximum)
                                        {
                                            break;
                                        }
                                        clonie.DateTime = tempDateTime2;
                                        if (!cost.SkipperExists(tempDateTime2))
                                        {
                                            AddCost(clonie);
                                        }
                                    }
                                    catch (Exception) { }
                                }
                            }
                            break;
                        case Repetition.RepetitionModes.Weekly:
                            int tempMonth2 = cost.DateTime.Month;
                            int tempYear3 = cost.DateTime.Year;
                            int tempDay = cost.DateTime.Day;
                            DateTime tempDateTime3 = cost.DateTime;
                            if (tempDateTime3 != DateTime.Today)
                            {
                                while (tempDateTime3 <= DateTime.Today)
                                {
                                    Cost clonie = cost.Clone();
                                    clonie.MasterID = cost.ID;
                                    // Adds seven days and carries into the next month by
                                    // subtracting the current month's length. Example: 28 January
                                    // plus 7 is 35, which is over 31 and becomes 4 February.
                                    tempDay += 7;
                                    if (tempDay > DateTime.DaysInMonth(tempYear3, tempMonth2))
                                    {
                                        tempDay -= DateTime.DaysInMonth(tempYear3, tempMonth2);
                                        tempMonth2++;
                                        if (tempMonth2 > 12)
                                        {
                                            tempMonth2 = 1;
                                            tempYear3++;
                                        }
                                    }
                                    // tempDay is at most the month's length here, so this
                                    // constructor call does not throw as the monthly one can.
                                    tempDateTime3 = new DateTime(tempYear3, tempMonth2, tempDay);
                                    if (cost.Repetition.IsDateTimeEnded && tempDateTime3 > cost.Repetition.DateTimeMaximum)
                                    {
                                        break;
                                    }
                                    clonie.DateTime = tempDateTime3;
                                    if (!cost.SkipperExists(tempDateTime3))
                                    {
                                        AddCost(clonie);
                                    }
                                }
                            }
                            break;
                    }
                }
            }


            return cost.ID;
        }

        public void Cost_RecalculateMasters()
        {
            // Rebuilds the list from its masters. Clones are dropped, and each master is re-added
            // through AddCost, which sorts it again and regenerates its clones up to today and
            // CurrentOdometer.
            List<Cost> tmpCosts = new List<Cost>();
            for (int i = 0; i < costs.Count; i++)
            {
                if (costs[i].MasterID == -1)
                {
                    tmpCosts.Add(costs[i]);
                }
            }
            // The list is replaced by a new empty one before re-adding, so AddCost computes
            // positions afresh.
            costs = new List<Cost>();
            for (int i = 0; i < tmpCosts.Count; i++)
            {
                AddCost(tmpCosts[i]);
            }
        }

        /// <summary>
        /// get cost count
        /// </summary>
        public int Cost_Count
        {
            get
            {
                // Counts every cost, clones included, without the date filter.
                return costs.Count;
            }
        }

        /// <summary>
        /// get a cost by id
        /// </summary>
        /// <param name="id">id of the cost</param>
        /// <returns></returns>
        public Cost GetCost(int id)
        {
            // Takes a raw list index. Costs have no filtered index.
            if (costs.Count > 0 && id >= 0 && id < costs.Count)
            {
                return costs[id];
            }
            return null;
        }

        /// <summary>
        /// replace a cost
        /// </summary>
        /// <param name="newcost">a new cost object</param>
        /// <param name="id">the id of the cost which should be replaced</param>
        public void ReplaceCost(Cost newcost, int id)
        {
            // Out-of-range ids leave everything unchanged, the cached totals included.
            if (costs.Count > 0 && id >= 0 && id < costs.Count)
            {
                // The totals are dropped because the cost count may not change.
                curIncome = curExpenses = null;
                Cost cos = GetCost(id);
                // A master is removed, the list is rebuilt without it so its clones disappear, and
                // then newcost is added. If newcost is itself a repeating master, its clones are
                // generated afresh.
                if (cos.MasterID < 0)
                {
                    costs.RemoveAt(id);
                    Cost_RecalculateMasters();
                    AddCost(newcost);
                }else{
                    // Replacing a single clone first deletes only that occurrence, which adds a
                    // skipper to the master. It then stores newcost as its own entry with MasterID
                    // -1 and the Repetition from new Repetition().
                    DeleteCost(id,false);
                    newcost.MasterID = -1;
                    newcost.SetRepetition(new Repetition());
                    AddCost(newcost);
                }
                
            }
        }

        /// <summary>
        /// delete a cost item
        /// </summary>
        /// <param name="id">the id of the cost item</param>
        public void DeleteCost(int id, bool fullentry)
        {
            // id is a raw list index. Out-of-range ids do nothing.
            if (costs.Count > 0 && id >= 0 && id < costs.Count)
            {
                Cost deletecost = GetCost(id);
                // With fullentry, or for a master, the whole series is removed. For a clone, the
                // master's index is removed instead, and the rebuild below then discards every
                // clone.
                if (fullentry || (deletecost.MasterID == -1))
                {
                    if (deletecost.MasterID >= 0)
                    {
                        id = deletecost.MasterID;
                    }
                    costs.RemoveAt(id);
                }
                else
                {
                    // Without fullentry, a clone is removed by recording its date or reading as a
                    // skipper on the master, deleting the master with its series and re-adding it,
                    // so the series comes back without that occurrence.
                    Cost mastercost = GetCost(deletecost.MasterID);
                    if (mastercost.IsDateCost)
                    {
                        mastercost.AddRepetitionSkipper(deletecost.DateTime);
                    }
                    if (mastercost.IsOdometerCost)
                    {
                        mastercost.AddRepetitionSkipper(deletecost.Odometer);
                    }
                    DeleteCost(deletecost.MasterID,true);
                    AddCost(mastercost);
                }
                // The final rebuild regenerates every remaining master's clones, so positions and
                // MasterIDs are recomputed after any delete.
                Cost_RecalculateMasters();
            }
        }

        /// <summary>
        /// Sum of positive costs that pass the filter and are dated no later than today, in the
        /// standard currency. The cache is keyed on the total cost count and the filter's window, and
        /// dropped by ReplaceCost.
        /// </summary>
        public Money Cost_Income
        {
            get
            {
                DropTotalsOfAnotherFilter();
                int cnt = Cost_Count;
                // Sums again when the cost count changed or curIncome was dropped.
                if (cost_last_income != cnt || curIncome == null)
                {
                    double temp = 0;
                    for (int i = 0; i < cnt; i++)
                    {
                        Cost cost = GetCost(i);
                        // Costs outside the filter, zero or negative amounts and costs dated after
                        // today are left out.
                        if (FilterUsageCheck(cost.DateTime))
                        {
                            if (cost.Money.Value > 0)
                            {
                                // Compares the full DateTime with today's midnight, so a cost
                                // later today with a time part is not counted yet.
                                if (cost.DateTime <= DateTime.Today)
                                {
                                    temp += cost.Money.ToStandardCurrency().Value;
                                }
                            }
                        }
                    }
                    cost_last_income = Cost_Count;
                    curIncome = new Money(temp, Config.StandardCurrency);
                }

                if (curIncome == null)
                {
                    curIncome = new Money(0, Config.StandardCurrency);
                }

                return curIncome;
            }
        }

        /// <summary>
        /// Same as Cost_Income but for amounts below zero, so the result is zero or negative.
        /// </summary>
        public Money Cost_Expenses
        {
            get
            {
                DropTotalsOfAnotherFilter();
                int cnt = Cost_Count;
                if (cost_last_expenses != cnt || curExpenses == null)
                {
                    double temp = 0;
                    for (int i = 0; i < cnt; i++)
                    {
                        Cost cost = GetCost(i);
                        if (FilterUsageCheck(cost.DateTime))
                        {
                            if (cost.Money.Value < 0)
                            {
                                if (cost.DateTime <= DateTime.Today)
                                {
                                    temp += cost.Money.ToStandardCurrency().Value;
                                }
                            }
                        }
                    }
                    cost_last_expenses = cnt;
                    curExpenses = new Money(temp, Config.StandardCurrency);
                }

                if (curExpenses == null)
                {
                    curExpenses = new Money(0, Config.StandardCurrency);
                }

                return curExpenses;
            }
        }

        public Money Cost_Saldo
        {
            get
            {
                // Expenses are negative, so adding gives the net: income of 200 and expenses of
                // -750 give -550.
                return new Money(Cost_Expenses.Value + Cost_Income.Value, Config.StandardCurrency);
            }
        }

        /// <summary>
        /// Returns every cost, clones included, in list order. Each ID is set to its current
        /// position.
        /// </summary>
        public Cost[] Cost_Gets()
        {
            Cost[] result = new Cost[Cost_Count];

            for (int i = 0; i < Cost_Count; i++)
            {
                result[i] = GetCost(i);
                result[i].ID = i;
            }

            return result;
        }

        /// <summary>
        /// Date costs inside the filter window, with IDs set to their list positions. Odometer
        /// costs are not date-filtered here.
        /// </summary>
        public Cost[] GetDateCosts()
        {
            List<Cost> gets = new List<Cost>();

            for (int i = 0; i < Cost_Count; i++)
            {
                Cost cost = GetCost(i);
                cost.ID = i;
                if (cost.IsDateCost)
                {
                    if (FilterUsageCheck(cost.DateTime))
                    {
                        gets.Add(cost);
                    }
                }
            }

            Cost[] result = new Cost[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }

            return result;
        }

        /// <summary>
        /// hideExceeded keeps only costs dated today or later. Without it, all date costs in the
        /// window are returned.
        /// </summary>
        public Cost[] GetDateCosts(bool hideExceeded)
        {
            List<Cost> gets = new List<Cost>();

            for (int i = 0; i < Cost_Count; i++)
            {
                Cost cost = GetCost(i);
                cost.ID = i;
                if (cost.IsDateCost)
                {
                    if (FilterUsageCheck(cost.DateTime))
                    {
                        if (hideExceeded && (cost.DateTime.Date >= DateTime.Today))
                        {
                            gets.Add(cost);
                        }
                        else
                        {
                            if (!hideExceeded)
                            {
                                gets.Add(cost);
                            }
                        }
                    }
                }
            }

            Cost[] result = new Cost[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }

            return result;
        }

        /// <summary>
        /// Returns every odometer cost, with no date filter.
        /// </summary>
        public Cost[] GetOdometerCosts()
        {
            List<Cost> gets = new List<Cost>();

            // Collect
            for (int i = 0; i < Cost_Count; i++)
            {
                Cost cost = GetCost(i);
                cost.ID = i;
                if (cost.IsOdometerCost)
                {
                    gets.Add(cost);
                }
            }

            // Convert to an array
            Cost[] result = new Cost[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }

            return result;
        }

        /// <summary>
        /// hideExceeded keeps only readings at or above CurrentOdometer.
        /// </summary>
        public Cost[] GetOdometerCosts(bool hideExceeded)
        {
            List<Cost> gets = new List<Cost>();

            // Collect
            for (int i = 0; i < Cost_Count; i++)
            {
                Cost cost = GetCost(i);
                cost.ID = i;
                if (cost.IsOdometerCost)
                {
                    if ((hideExceeded && (cost.Odometer >= CurrentOdometer)) || !hideExceeded)
                    {
                        gets.Add(cost);
                    }
                }
            }

            // Convert to an array
            Cost[] result = new Cost[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }

            return result;
        }

        /// <summary>
        /// A blank filter returns all costs through Cost_Gets. Otherwise the category must compare
        /// equal, for date and odometer costs alike, with no date filter.
        /// </summary>
        public Cost[] GetCosts(string categoryFilter)
        {
            // Kick bad filters
            if (categoryFilter.Trim().Length == 0)
            {
                return Cost_Gets();
            }

            List<Cost> gets = new List<Cost>();

            for (int i = 0; i < Cost_Count; i++)
            {
                Cost cost = GetCost(i);
                cost.ID = i;
                if ((cost.Category.CompareTo(categoryFilter) == 0))
                {
                    gets.Add(cost);
                }
            }

            Cost[] result = new Cost[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }

            return result;
        }

        /// <summary>
        /// A blank filter falls back to the filtered GetDateCosts. Otherwise it returns date costs
        /// that match the category and pass the window.
        /// </summary>
        public Cost[] GetDateCosts(string categoryFilter)
        {
            // Kick bad filters
            if (categoryFilter.Trim().Length == 0)
            {
                return GetDateCosts();
            }

            List<Cost> gets = new List<Cost>();

            for (int i = 0; i < Cost_Count; i++)
            {
                Cost cost = GetCost(i);
                if( cost.IsDateCost)
                if ((cost.Category.CompareTo(categoryFilter) == 0) && (FilterUsageCheck(cost.DateTime)))
                {
                    gets.Add(cost);
                }
            }

            Cost[] result = new Cost[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }

            return result;
        }

        /// <summary>
        /// Odometer costs whose category compares equal, or all of them when the filter is blank.
        /// No date filter applies.
        /// </summary>
        public Cost[] GetOdometerCosts(string categoryFilter)
        {
            List<Cost> gets = new List<Cost>();

            for (int i = 0; i < Cost_Count; i++)
            {
                Cost cost = GetCost(i);
                cost.ID = i;
                if (cost.IsOdometerCost)
                {
                    if ( ((cost.Category.CompareTo(categoryFilter) == 0)) || ((categoryFilter.Trim().Length == 0) && cost.IsOdometerCost))
                    {
                        gets.Add(cost);
                    }
                }
            }

            Cost[] result = new Cost[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }

            return result;
        }

        /// <summary>
        /// Each matching cost goes through ReplaceCost(Cost, int), which removes and re-adds it, so
        /// the list is re-sorted and the series are rebuilt while this loop runs.
        /// </summary>
        public void ReplaceCost(string oldname, string newname)
        {
            for (int i = 0; i < costs.Count; i++)
            {
                Cost cost = costs[i];
                if (cost.Category.CompareTo(oldname) == 0)
                {
                    cost.Category = newname.Trim();
                    ReplaceCost(cost, i);
                }
            }
        }

        /// <summary>
        /// Writes two sections, each under its own header: date costs in the filter window, then
        /// all odometer costs. A value above zero is labelled Income and zero or below Expense.
        /// Returns false on any exception.
        /// </summary>
        public bool ExportCosts(string tofn)
        {
            StreamWriter sw = null;
            string trenn = ";";

            string sstrich = "";
            string strich = sstrich + trenn + sstrich;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();
                // Open File
                sw = new StreamWriter(tofn, false, Encoding.Default);
                string line = sstrich;

                // GetCost Data
                Cost[] before = GetDateCosts();

                //Date based costs
                sw.WriteLine(sstrich + Config.Language.Translate("Date") + strich + Config.Language.Translate("Title") + strich + Config.Language.Translate("Notes") + strich + Config.Language.Translate("Repetition") + strich +
                    Config.Language.Translate("Type") + strich + Config.Language.Translate("Value") + sstrich);
                for (int i = 0; i < before.Length; i++)
                {
                    line = sstrich;
                    line += before[i].DateTime.ToShortDateString() + strich;
                    line += before[i].Title + strich;
                    line += before[i].Notes.Replace(trenn, ":") + strich;
                    line += before[i].Repetition.ToString() + strich;
                    // A value of exactly zero falls into the Expense label.
                    if (before[i].Money.Value > 0)
                    {
                        line += Config.Language.Translate("Income") + strich;
                    }
                    else
                    {
                        line += Config.Language.Translate("Expense") + strich;
                    }
                    line += Money.FormatMoneyShort(before[i].Money) + strich;
                    sw.WriteLine(line);
                }

                // Odometer based costs
                before = GetOdometerCosts();
                sw.WriteLine(sstrich + Config.Language.Translate("Odometer") + strich + Config.Language.Translate("Title") + strich + Config.Language.Translate("Notes") + strich + Config.Language.Translate("Repetition") + strich +
                    Config.Language.Translate("Type") + strich + Config.Language.Translate("Value") + sstrich);
                for (int i = 0; i < before.Length; i++)
                {
                    line = sstrich;
                    line += before[i].Odometer + strich;
                    line += before[i].Title + strich;
                    line += before[i].Notes.Replace(trenn, ":") + strich;
                    line += before[i].Repetition.ToString() + strich;
                    if (before[i].Money.Value > 0)
                    {
                        line += Config.Language.Translate("Income") + strich;
                    }
                    else
                    {
                        line += Config.Language.Translate("Expense") + strich;
                    }
                    line += Money.FormatMoneyShort(before[i].Money) + strich;
                    sw.WriteLine(line);
                }

                // Close file
                sw.Close();

                // Restore Cursor
                Cursor.Current = Cursors.Default;
                Cursor.Hide();

            }
            catch (Exception)
            {
                if (sw != null)
                {
                    sw.Close();
                }
                Cursor.Current = Cursors.Default;
                Cursor.Hide();
                return false;
            }

            return true;
        }

        //================================================
        // Appointments
        //================================================

        int Appointment_FilteredMinID()
        {
            // Index of the first date appointment on or after the filter minimum. Odometer
            // appointments are passed over and never start the slice.
            int result = -1;
            for (int i = 0; i < appointments.Count; i++)
            {
                if (appointments[i].IsDateAppointment)
                {
                    if (appointments[i].DateTime.Date >= FilterThreshold_Minimum.Date)
                    {
                        result = i;
                        break;
                    }
                }
            }
            // With none at or after the minimum, the slice starts past the last one at or before
            // the maximum, so it is empty.
            if (result == -1)
            {
                // Example: if every date appointment is before the minimum and the last one in the
                // window is at index 4, the result is 5, giving Appointment_Count 4 - 5 + 1 = 0.
                result = Appointment_FilteredMaxID() + 1;
            }

            return result;
        }

        int Appointment_FilteredMaxID()
        {
            // Index of the last date appointment on or before the filter maximum, or -1 if there
            // is none.
            int result = -1;
            for (int i = appointments.Count - 1; i >= 0; i--)
            {
                if (appointments[i].IsDateAppointment)
                {
                    if (appointments[i].DateTime.Date <= FilterThreshold_Maximum.Date)
                    {
                        result = i;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// convert the actual gui id of an appointment item into an absolute id
        /// </summary>
        /// <param name="id">the gui id of an appointment item</param>
        /// <returns></returns>
        private int ConvertAppointment(int id)
        {
            // Unlike the fill-up minimum, this minimum is never -1. Gui id 0 maps to the first
            // in-window date appointment or one past the slice.
            return Appointment_FilteredMinID() + id;
        }

        /// <summary>
        /// add a new appo to the car
        /// </summary>
        /// <param name="appo">the appo which should be added to the car</param>
        /// <returns></returns>
        public int AddAppointment(Appointment appo)
        {
            // Same ordering and repetition expansion as AddCost: date appointments by date,
            // odometer ones by reading, and masters expanded into clones. Unlike AddCost, a null
            // argument is not checked for.
            appo.ID = -1;

            if (appointments.Count == 0)
            {
                appo.ID = 0;
            }
            else
            {
                for (int i = 0; i < appointments.Count; i++)
                {
                    if (appointments[i].IsDateAppointment && appo.IsDateAppointment)
                    {
                        if (appointments[i].DateTime.Date > appo.DateTime.Date)
                        {
                            appo.ID = i;
                            break;
                        }
                    }else
                        if (appointments[i].IsOdometerAppointment && appo.IsOdometerAppointment)
                        {
                            if (appointments[i].Odometer > appo.Odometer)
                            {
                                appo.ID = i;
                                break;
                            }
                        }
                }
            }

            // add new appo at "appoid"
            // not found an id; id is end of list
            if (appo.ID == -1)
            {
                appo.ID = appointments.Count;
                appointments.Add(appo);
            }
            else
            {
                appointments.Insert(appo.ID, appo);
            }

            // Check for Repetition
            if (appo.MasterID == -1)
            {
                if (appo.Repetition.Mode != Repetition.RepetitionModes.Once)
                {
                    switch (appo.Repetition.Mode)
                    {
                        case Repetition.RepetitionModes.Odometerly:
                            double vl = appo.Odometer;
                            // The interval must be positive for this loop to end. It produces one
                            // clone beyond CurrentOdometer, as in AddCost.
                            while (vl <= CurrentOdometer)
                            {
                                Appointment clonie = appo.Clone();
                                clonie.MasterID = appo.ID;
                                vl += appo.Repetition.Odometer;
                                if (appo.Repetition.IsOdometerEnded && vl > appo.Repetition.OdometerMaximum)
                                {
                                    break;
                                }
                                clonie.Odometer = vl;
                                if (!appo.SkipperExists(vl))
                                {
                                    AddAppointment(clonie);
                                }
                            }
                            break;
                        case Repetition.RepetitionModes.Yearly:
                            int tempYear = appo.DateTime.Year;
                            DateTime tempDateTime = appo.DateTime;
                            if (tempDateTime != DateTime.Today)
                            {
                                while (tempDateTime <= DateTime.Today)
                                {
                                    Appointment clonie = appo.Clone();
                                    clonie.MasterID = appo.ID;
                                    tempYear++;
                                    // 29 February falls on the 28th in the other years.
                                    tempDateTime = new DateTime(tempYear, clonie.DateTime.Month, Math.Min(clonie.DateTime.Day, DateTime.DaysInMonth(tempYear, clonie.DateTime.Month)));
                                    if (appo.Repetition.IsDateTimeEnded && tempDateTime > appo.Repetition.DateTimeMaximum)
                                    {
                                        break;
                                    }
                                    clonie.DateTime = tempDateTime;
                                    if (!appo.SkipperExists(tempDateTime))
                                    {
                                        AddAppointment(clonie);
                                    }
                                }
                            }
                            break;
                        case Repetition.RepetitionModes.Monthly:
                            int tempMonth = appo.DateTime.Month;
                            int tempYear2 = appo.DateTime.Year;
                            DateTime tempDateTime2 = appo.DateTime;
                            if (tempDateTime2 != DateTime.Today)
                            {
                                while (tempDateTime2 <= DateTime.Today)
                                {
                                    Appointment clonie = appo.Clone();
                                    clonie.MasterID = appo.ID;
                                    tempMonth++;
                                    if (tempMonth > 12)
                                    {
                                        tempMonth = 1;
                                        tempYear2++;
                                    }
                                    try
                                    {
                                        // A month without the master's day throws here, and the
                                        // catch skips that month.
                                        tempDateTime2 = new DateTime(tempYear2, tempMonth, clonie.DateTime.Day);
                                        if (appo.Repetition.IsDateTimeEnded && tempDateTime2 > appo.Repetition.DateTimeMaximum)
                                        {
                                            break;
                                        }
                                        clonie.DateTime = tempDateTime2;
                                        if (!appo.SkipperExists(tempDateTime2))
                                        {
                                            AddAppointment(clonie);
                                        }
                                    } catch (Exception) { }
                                }
                            }
                            break;
                        case Repetition.RepetitionModes.Weekly:
                            int tempMonth2 = appo.DateTime.Month;
                            int tempYear3 = appo.DateTime.Year;
                            int tempDay = appo.DateTime.Day;
                            DateTime tempDateTime3 = appo.DateTime;
                            if (tempDateTime3 != DateTime.Today)
                            {
                                while (tempDateTime3 <= DateTime.Today)
                                {
                                    Appointment clonie = appo.Clone();
                                    clonie.MasterID = appo.ID;
                                    tempDay += 7;
                                    if (tempDay > DateTime.DaysInMonth(tempYear3, tempMonth2))
                                    {
                                        tempDay -= DateTime.DaysInMonth(tempYear3, tempMonth2);
                                        tempMonth2++;
                                        if (tempMonth2 > 12)
                                        {
                                            tempMonth2 = 1;
                                            tempYear3++;
                                        }
                                    }
                                    tempDateTime3 = new DateTime(tempYear3, tempMonth2, tempDay);
                                    if (appo.Repetition.IsDateTimeEnded && tempDateTime3 > appo.Repetition.DateTimeMaximum)
                                    {
                                        break;
                                    }
                                    clonie.DateTime = tempDateTime3;
                                    if (!appo.SkipperExists(tempDateTime3))
                                    {
                                        AddAppointment(clonie);
                                    }
                                }
                            }
                            break;
                    }
                }
            }

            return appo.ID;
        }

        /// <summary>
        /// Keeps only masters, clears the list and re-adds them, which re-sorts them and
        /// regenerates all clones.
        /// </summary>
        public void Appointment_RecalculateMasters()
        {
            List<Appointment> tmpAppointments = new List<Appointment>();
            for (int i = 0; i < appointments.Count; i++)
            {
                if (appointments[i].MasterID == -1)
                {
                    tmpAppointments.Add(appointments[i]);
                }
            }
            appointments = new List<Appointment>();
            for (int i = 0; i < tmpAppointments.Count; i++)
            {
                AddAppointment(tmpAppointments[i]);
            }
        }

        /// <summary>
        /// get the count of filtered appos
        /// </summary>
        public int Appointment_Count
        {
            get
            {
                // 0 when there is no date appointment up to the maximum, or when the fallback
                // minimum lies past the maximum.
                if (Appointment_FilteredMaxID() == -1 ||
                    Appointment_FilteredMinID() == -1)
                {
                    return 0;
                }
                else
                {
                    return Appointment_FilteredMaxID() - Appointment_FilteredMinID() + 1;
                }
            }
        }

        /// <summary>
        /// get the count of unfiltered appos
        /// </summary>
        public int Appointment_CountUF
        {
            get
            {
                return appointments.Count;
            }
        }

        /// <summary>
        /// Each matching appointment goes through ReplaceAppointment with a raw index, which
        /// removes and re-adds it.
        /// </summary>
        public void ReplaceAppointmentCategory(string oldname, string newname)
        {
            for (int i = 0; i < appointments.Count; i++)
            {
                Appointment appo = appointments[i];
                if (appo.Category.CompareTo(oldname) == 0)
                {
                    appo.Category = newname.Trim();
                    ReplaceAppointment(appo, i, true);
                }
            }
        }

        /// <summary>
        /// get a Appointment by its gui id (condisder filtering)
        /// </summary>
        /// <param name="id">the gui id</param>
        /// <returns></returns>
        public Appointment GetAppointment(int id, bool unfiltered)
        {
            // With unfiltered false, id is a position in the filtered slice. With true, it is a
            // raw list index.
            if (!unfiltered)
            {
                id = ConvertAppointment(id);
            }

            if (appointments.Count > 0 && id >= 0 && id < appointments.Count)
            {
                return appointments[id];
            }
            return null;
        }

        /// <summary>
        /// replace a appo with a new one
        /// </summary>
        /// <param name="id">the gui id of the old one</param>
        /// <param name="newappo">the new appo</param>
        public void ReplaceAppointment(Appointment newappo, int id, bool unfiltered)
        {
            // id is converted once here. Everything below works with the raw index.
            if (!unfiltered)
            {
                id = ConvertAppointment(id);
            }

            if (appointments.Count > 0 && id >= 0 && id < appointments.Count)
            {
                Appointment oldappo = GetAppointment(id,true);
                if (oldappo.MasterID < 0)
                {
                    appointments.RemoveAt(id);
                    Appointment_RecalculateMasters();
                    AddAppointment(newappo);
                }
                else
                {
                    // unfiltered is true because id is already a raw index. The deletion adds a
                    // skipper for this occurrence to its master.
                    DeleteAppointment(id, true,false);
                    newappo.MasterID = -1;
                    newappo.SetRepetition(new Repetition());
                    AddAppointment(newappo);
                }

            }
        }

        /// <summary>
        /// deleta a app by its gui id
        /// </summary>
        /// <param name="id">the gui id</param>
        public void DeleteAppointment(int id, bool unfiltered, bool fullentry)
        {
            // Works like DeleteCost. fullentry or a master removes the whole series, and otherwise
            // the occurrence becomes a skipper on its master.
            if (!unfiltered)
            {
                id = ConvertAppointment(id);
            }

            if (appointments.Count > 0 && id >= 0 && id < appointments.Count)
            {
                Appointment deleteapp = GetAppointment(id,true);
                // For a clone with fullentry, the master's index is removed instead. The rebuild
                // below then drops every clone.
                if (fullentry || (deleteapp.MasterID == -1))
                {
                    if (deleteapp.MasterID >= 0)
                    {
                        id = deleteapp.MasterID;
                    }
                    appointments.RemoveAt(id);
                }
                else
                {
                    Appointment masterappo = GetAppointment(deleteapp.MasterID,true);
                    if (masterappo.IsDateAppointment)
                    {
                        masterappo.AddRepetitionSkipper(deleteapp.DateTime);
                    }
                    if (masterappo.IsOdometerAppointment)
                    {
                        masterappo.AddRepetitionSkipper(deleteapp.Odometer);
                    }
                    // Deletes the master with its whole series by raw index, then re-adds it with
                    // the new skipper, so its clones are regenerated without the deleted
                    // occurrence.
                    DeleteAppointment(deleteapp.MasterID,true,true);
                    AddAppointment(masterappo);
                }
                Appointment_RecalculateMasters();
            }
        }

        /// <summary>
        /// Returns the slice from the filtered minimum to the maximum, including any odometer
        /// appointments in between, and sets each ID to its raw list index. The array length is
        /// Appointment_Count.
        /// </summary>
        public Appointment[] GetAppointments()
        {
            Appointment[] result = new Appointment[Appointment_Count];
            int minID = Appointment_FilteredMinID();

            for (int i = minID; i <= Appointment_FilteredMaxID(); i++)
            {
                result[i - minID] = appointments[i];
                result[i - minID].ID = i;
            }

            return result;
        }

        public Appointment[] GetDateAppointments()
        {
            List<Appointment> gets = new List<Appointment>();

            // Iterates the filtered slice and keeps only date appointments. When the fallback
            // minimum lies past the maximum, the loop does not run.
            for (int i = Appointment_FilteredMinID(); i <= Appointment_FilteredMaxID(); i++)
            {
                Appointment app = appointments[i];
                app.ID = i;
                if (app.IsDateAppointment)
                {
                    gets.Add(app);
                }
            }

            Appointment[] result = new Appointment[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }

            return result;
        }

        public Appointment[] GetDateAppointments(bool hideExceeded)
        {
            List<Appointment> gets = new List<Appointment>();

            for (int i = Appointment_FilteredMinID(); i <= Appointment_FilteredMaxID(); i++)
            {
                Appointment app = appointments[i];
                app.ID = i;
                if (app.IsDateAppointment)
                {
                    // hideExceeded keeps only appointments dated today or later within the window.
                    if (hideExceeded && (app.DateTime.Date >= DateTime.Today))
                    {
                        gets.Add(app);
                    }
                    else
                    {
                        if (!hideExceeded)
                        {
                            gets.Add(app);
                        }
                    }
                }
            }

            Appointment[] result = new Appointment[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }

            return result;
        }

        /// <summary>
        /// Returns every odometer appointment, with no date filter.
        /// </summary>
        public Appointment[] GetOdometerAppointments()
        {
            List<Appointment> gets = new List<Appointment>();

            // Collect
            for (int i = 0; i < Appointment_CountUF; i++)
            {
                Appointment app = GetAppointment(i,true);
                app.ID = i;
                if (app.IsOdometerAppointment)
                {
                    gets.Add(app);
                }
            }

            // Convert to an array
            Appointment[] result = new Appointment[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }

            return result;
        }

        public Appointment[] GetOdometerAppointments(bool hideExceeded)
        {
            List<Appointment> gets = new List<Appointment>();

            // Collect
            for (int i = 0; i < Appointment_CountUF; i++)
            {
                Appointment app = GetAppointment(i,true);
                app.ID = i;
                if (app.IsOdometerAppointment)
                {
                    // hideExceeded keeps readings at or above CurrentOdometer.
                    if ((hideExceeded && (app.Odometer >= CurrentOdometer))
                        || !hideExceeded)
                    {
                        gets.Add(app);
                    }
                }
            }

            // Convert to an array
            Appointment[] result = new Appointment[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }

            return result;
        }

        /// <summary>
        /// Matches the category exactly over all appointments, without the date filter. A blank
        /// filter is not treated as matching everything here.
        /// </summary>
        public Appointment[] GetAppointments(string categoryFilter)
        {
            List<Appointment> gets = new List<Appointment>();

            for (int i = 0; i < Appointment_CountUF; i++)
            {
                Appointment app = GetAppointment(i,true);
                app.ID = i;
                if ((app.Category.CompareTo(categoryFilter) == 0))
                {
                    gets.Add(app);
                }
            }

            Appointment[] result = new Appointment[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }

            return result;
        }

        public Appointment[] GetDateAppointments(string categoryFilter)
        {
            List<Appointment> gets = new List<Appointment>();

            for (int i = Appointment_FilteredMinID(); i <= Appointment_FilteredMaxID(); i++)
            {
                Appointment app = appointments[i];
                app.ID = i;
                    // && binds tighter than ||. A date appointment matches when its category
                    // compares equal, and any date appointment matches when the filter is blank.
                    if ((app.IsDateAppointment) && (app.Category.CompareTo(categoryFilter) == 0) || ((categoryFilter.Trim().Length == 0) && (app.IsDateAppointment)))
                    {
                        gets.Add(app);
                    }
            }

            Appointment[] result = new Appointment[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }
            return result;
        }

        public Appointment[] GetOdometerAppointments(string categoryFilter)
        {
            List<Appointment> gets = new List<Appointment>();

            for (int i = 0; i < Appointment_CountUF; i++)
            {
                Appointment app = GetAppointment(i,true);
                app.ID = i;
                    // Same precedence as the date variant, but over the full list without the date
                    // filter.
                    if (app.IsOdometerAppointment && (app.Category.CompareTo(categoryFilter) == 0) || ((categoryFilter.Trim().Length == 0) && (app.IsOdometerAppointment)))
                    {
                        gets.Add(app);
                    }
            }

            Appointment[] result = new Appointment[gets.Count];
            for (int i = 0; i < gets.Count; i++)
            {
                result[i] = gets[i];
            }
            return result;
        }

        /// <summary>
        /// Writes two sections: date appointments in the filter window, then all odometer
        /// appointments, each under its own header. Odometer readings are formatted with
        /// Config.ActiveCar's unit. Returns false on any exception.
        /// </summary>
        public bool ExportAppointments(string tofn)
        {
            StreamWriter sw = null;
            string trenn = ";";

            string sstrich = "";
            string strich = sstrich + trenn + sstrich;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();
                // Open File
                sw = new StreamWriter(tofn, false, Encoding.Default);
               
                string line = sstrich;

                // GetAppointment Data
                Appointment[] before = GetDateAppointments();

                // Date based appointments
                sw.WriteLine(sstrich + Config.Language.Translate("Date") + strich + Config.Language.Translate("Title") + strich + Config.Language.Translate("Notes") + strich + Config.Language.Translate("Repetition") + sstrich);
                for (int i = 0; i < before.Length; i++)
                {
                    line = sstrich;
                    line += before[i].DateTime.ToShortDateString() + strich;
                    line += before[i].Title + strich;
                    line += before[i].Notes.Replace(trenn, ":") + strich;
                    // The repetition column ends the line with no separator after it, matching the
                    // header.
                    line += before[i].Repetition.ToString();
                    sw.WriteLine(line);
                }

                // Odometer based appointments
                before = GetOdometerAppointments();
                sw.WriteLine(sstrich + Config.Language.Translate("Odometer") + strich + Config.Language.Translate("Title") + strich + Config.Language.Translate("Notes") + strich + Config.Language.Translate("Repetition") + sstrich);
                for (int i = 0; i < before.Length; i++)
                {
                    line = sstrich;
                    line += OdometerToString(before[i].Odometer, Config.ActiveCar.Unit) + strich;
                    line += before[i].Title + strich;
                    line += before[i].Notes.Replace(trenn, ":") + strich;
                    line += before[i].Repetition.ToString();
                    sw.WriteLine(line);
                }

                // Close file
                sw.Close();

                // Restore Cursor
                Cursor.Current = Cursors.Default;
                Cursor.Hide();

            }
            catch (Exception)
            {
                if (sw != null)
                {
                    sw.Close();
                }
                Cursor.Current = Cursors.Default;
                Cursor.Hide();
                return false;
            }

            return true;
        }

        /// <summary>
        /// add a category to the vehicle
        /// </summary>
        /// <param name="cat">category</param>
        public void AddCategory(Category cat)
        {
            // The category is always made car-local and its name trimmed. It is added only if
            // neither a global category (Data.ExistsCategory) nor a car category of the same type
            // has that name, and duplicates are ignored without notice.
            cat.IsGlobal = false;
            cat.Name = cat.Name.Trim();
            if (!Data.ExistsCategory(cat.Name, cat.Type))
            {
                if (!ExistsCategory(cat.Name, cat.Type))
                {
                    this.categories.Add(cat);
                }
            }
        }


        /// <summary>
        /// get quantity of categories
        /// </summary>
        public int Category_Count
        {
            get
            {
                return categories.Count;
            }
        }

        /// <summary>
        /// get a category by id
        /// </summary>
        /// <param name="id">id of the category</param>
        /// <returns></returns>
        public Category GetCategory(int id)
        {
            if (categories.Count > 0 && id >= 0 && id < categories.Count)
            {
                return categories[id];
            }
            return null;
        }

        /// <summary>
        /// replace a category
        /// </summary>
        /// <param name="id">id of current category</param>
        /// <param name="newcat">new catdata</param>
        public void ReplaceCategory(int id, Category newcat)
        {
            if (categories.Count > 0 && id >= 0 && id < categories.Count)
            {
                Category oldcat = GetCategory(id);

                // With the same type, the items of that type are renamed from the old name to the
                // new one, then the category is swapped in place. A changed type adds newcat
                // through AddCategory and keeps the old category and its items' names.
                if (oldcat.Type == newcat.Type)
                {
                    switch (newcat.Type)
                    {
                        case Category.CategoryTypes.Appointments:
                            ReplaceAppointmentCategory(oldcat.Name, newcat.Name);
                            break;
                        case Category.CategoryTypes.CheckList:
                            ReplaceCheckListItemCategory(oldcat.Name, newcat.Name);
                            break;
                        case Category.CategoryTypes.Costs:
                            ReplaceCost(oldcat.Name, newcat.Name);
                            break;
                        case Category.CategoryTypes.Logbook:
                            LogBook.ReplaceCategory(oldcat.Name, newcat.Name);
                            break;
                    }
                    categories.RemoveAt(id);
                    categories.Insert(id, newcat);
                }else{
                    AddCategory(newcat);
                }
            }
        }

        /// <summary>
        /// delete a category by its id
        /// </summary>
        /// <param name="id">the id of category</param>
        public void DeleteCategory(int id)
        {
            if (categories.Count > 0 && id >= 0 && id < categories.Count)
            {
                // Only the category entry is removed. Items keep their category text.
                categories.RemoveAt(id);
            }
        }

        /// <summary>
        /// Checks if a category allready exists
        /// </summary>
        /// <param name="name">cat name</param>
        /// <param name="type">cat type</param>
        /// <returns></returns>
        public bool ExistsCategory(string name, Category.CategoryTypes type)
        {
            for (int i = 0; i < categories.Count; i++)
            {
                if (categories[i].Type == type)
                {
                    // Names are compared upper-cased, so names that differ only in case count as
                    // the same.
                    if (categories[i].Name.ToUpper().CompareTo(name.ToUpper()) == 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #region CAR properties
        /// <summary>
        /// property for name
        /// </summary>
        public string Name
        {
            set
            {
                name = value;
            }
            get
            {
                return name;
            }
        }

        /// <summary>
        /// property for odometer
        /// </summary>
        public double Odometer
        {
            set
            {
                // Setting the car's reading does not touch fill-ups or any cache. It is used by
                // CurrentOdometer only while there are no fill-ups.
                odometer = value;
            }
            get
            {
                return odometer;
            }
        }

        /// <summary>
        /// property for sign
        /// </summary>
        public string Sign
        {
            set
            {
                sign = value;
            }
            get
            {
                return sign;
            }
        }

        /// <summary>
        /// property for descriptions
        /// </summary>
        public string Description
        {
            set
            {
                description = value;
            }
            get
            {
                return description;
            }
        }

        /// <summary>
        /// get or set fuel type
        /// </summary>
        public CarTypes Type
        {
            set
            {
                cartype = value;
            }
            get
            {
                return cartype;
            }
        }

        /// <summary>
        /// get or set the default odometer unit
        /// </summary>
        public OdometerUnits Unit
        {
            set
            {
                // Changing the unit does not convert any stored readings or lengths; they are
                // simply read in the new unit.
                odotype = value;
            }
            get
            {
                return odotype;
            }
        }

        /// <summary>
        /// get or set filter value
        /// </summary>
        public Filter Filter
        {
            // Flags the filtered fill-up bounds for a rescan. The cached totals follow through
            // DropTotalsOfAnotherFilter, but only a car using its own filter sees a new window.
            set
            {
                this.filter = value;
                recalMax = true;
                recalMin = true;
            }
            get
            {
                return filter;
            }
        }

        /// <summary>
        /// get the filter as a string (including the asterisk for using standard filter)
        /// </summary>
        public string FilterString
        {
            get
            {
                // The asterisk marks that the global filter is in use, except when the global
                // filter is of type None.
                if (useglobalfilter)
                {
                    if (Config.Filter.Type == Filter.FilterTypes.None)
                    {
                        return Config.Filter.ToString();
                    }
                    return Config.Filter.ToString() + "*";
                }
                else
                {
                    return filter.ToString();
                }
            }
        }

        /// <summary>
        /// get the current odometer value. is the lastest fillup item or the odometer
        /// inserted by the id
        /// </summary>
        public double CurrentOdometer
        {
            get
            {
                // Ignores the filter. It returns the newest fill-up in the sorted list, or the
                // car's own reading when there are none. Repetition expansion and the hideExceeded
                // getters compare against this value.
                if (fillups.Count == 0)
                {
                    return Odometer;
                }
                else
                {
                    return fillups[fillups.Count - 1].Odometer;
                }
            }
        }

        /// <summary>
        /// get the average of all fillup items
        /// </summary>
        public double AverageCostsPerRouteUnit
        {
            get
            {
                // ret stays -1 when there are no filtered fill-ups, and the result is then -1.
                // Otherwise it averages OverallCosts over all filtered fill-ups, the first one
                // included. Example: 60, 45 and 75 give 60.
                double ret = -1;

                int count = FillUp_Count;
                for (int i = 0; i < count; i++)
                {
                    if (ret == -1)
                    {
                        ret = 0;
                    }
                    ret += GetFillup(i).OverallCosts.ToStandardCurrency().Value;
                }

                if (ret != -1)
                {
                    return ret / count;
                }

                return -1;
            }
        }

        /// <summary>
        /// AverageCosts with transleted unit
        /// </summary>
        public string AverageCostsPerRouteUnitString
        {
            get
            {
                return Money.FormatMoneyLong(new Money(Math.Round(AverageCostsPerRouteUnit, 2), Config.StandardCurrency))
                    + " "+Config.Language.Translate("per")+" " + ToLongOdometerUnitString(odotype);
            }
        }

        /// <summary>
        /// get the average of all fillup items
        /// </summary>
        public double AverageCostsPerFillUnit
        {
            get
            {
                // Averages CostsPerUnit over all filtered fill-ups, or returns -1 when there are
                // none. Example: 1.50, 1.60 and 1.70 give 1.60.
                double ret = -1;

                int count = FillUp_Count;
                for (int i = 0; i < count; i++)
                {
                    if (ret == -1)
                    {
                        ret = 0;
                    }
                    ret += GetFillup(i).CostsPerUnit.ToStandardCurrency().Value;
                }

                if (ret != -1)
                {
                    return ret / count;
                }

                return -1;
            }
        }

        /// <summary>
        /// AverageCosts with transleted unit
        /// </summary>
        public string AverageCostsPerFillUnitString
        {
            get
            {
                // Both metric kinds are labelled per litre. The value is rounded to two decimals
                // before formatting.
                switch (Config.StandardConsumptionType)
                {
                    case ConsumptionTypes.KilometersPerLiter:
                        return new Money(Math.Round(AverageCostsPerFillUnit, 2),
                            Config.StandardCurrency).ToAbsString()
                            + " " + Config.Language.Translate("per") + " " + Config.Language.Translate("Litre");
                    case ConsumptionTypes.LitersOn100km:
                        return new Money(Math.Round(AverageCostsPerFillUnit, 2),
                            Config.StandardCurrency).ToAbsString()
                            + " " + Config.Language.Translate("per") + " " + Config.Language.Translate("Litre");
                    case ConsumptionTypes.MilesPerGallonUK:
                        return new Money(Math.Round(AverageCostsPerFillUnit, 2),
                            Config.StandardCurrency).ToAbsString()
                            + " " + Config.Language.Translate("per") + " " + Config.Language.Translate("Imperial gallon");
                    case ConsumptionTypes.MilesPerGallonUS:
                        return new Money(Math.Round(AverageCostsPerFillUnit, 2),
                            Config.StandardCurrency).ToAbsString()
                            + " " + Config.Language.Translate("per") + " " + Config.Language.Translate("US gallon");

                    default:
                        return "?";
                }
            }
        }

        /// <summary>
        /// check of consumption is calculateable
        /// </summary>
        public bool CanCalculateConsumption
        {
            get
            {
                // True only with at least two filtered fill-ups, a positive amount and a positive
                // route in the configured unit.
                if (OverallAverageConsumption() != -1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gives the svarage overall costs (first item is not used for calculation)
        /// </summary>
        public Money OverallCosts()
        {
            // Absolute value of the fill-up costs (first filtered fill-up left out) plus the cost
            // balance. Example: 100 and -550 give 450.
            return new Money(Math.Abs(FillUp_Costs.Value+Cost_Saldo.Value), Config.StandardCurrency);
        }

        /// <summary>
        /// Gibt den Durchschnitt eines gefahrenen Kilometers zurück.
        /// </summary>
        public double CostPerRoute
        {
            get
            {
                // The balance minus all filtered fill-up costs, per distance unit. Example:
                // balance -550, fill-up costs 900 and route 10000 give -0.145, which
                // CostPerRouteString shows as 0.145 through Math.Abs. A route of -1 or 0 gives 0.
                if (RouteValue > 0)
                {
                    return ((Cost_Saldo.ToStandardCurrency().Value
                        - FillUp_CostsAbsolute.ToStandardCurrency().Value) / RouteValue);
                }
                else
                {
                    return 0;
                }
            }
        }

        public string CostPerRouteString
        {
            get
            {
                return new Money(Math.Abs(CostPerRoute), Config.StandardCurrency).ToAbsString()+"/" + ToShortOdometerUnitString(odotype);
            }
        }

        public double CostPerRouteFillUpOnly
        {
            get
            {
                if (RouteValue > 0)
                {
                    // Filtered fill-up costs, the first one included, per distance unit. Example:
                    // 900 over 10000 is 0.09.
                    return (FillUp_CostsAbsolute.ToStandardCurrency().Value) / RouteValue;
                }
                else
                {
                    return 0;
                }
            }
        }

        public string CostPerRouteStringFillUpOnly
        {
            get
            {
                return new Money(Math.Abs(CostPerRouteFillUpOnly), Config.StandardCurrency).ToAbsString() + "/" + ToShortOdometerUnitString(odotype);
            }
        }

        public double CO2Average
        {
            get
            {
                double basis = 0;
                // Picks a factor per fuel type and scales it by litres per 100 km divided by 100,
                // and the string labels the result g/km. Example: 6 l/100km on petrol gives 2330 ×
                // 6 / 100 = 139.8.
                if (cartype == CarTypes.Diesel)
                {
                    basis = 2620;
                }
                if (cartype == CarTypes.Petrol)
                {
                    basis = 2330;
                }
                if (cartype == CarTypes.LPG)
                {
                    basis = 1740;
                }
                if (cartype == CarTypes.CNG)
                {
                    basis = 2750;
                }
                
                // Without a consumption value, OverallAverageConsumption returns -1, which makes
                // basis negative. The check below then turns it into 0.
                basis = (OverallAverageConsumption(ConsumptionTypes.LitersOn100km)*basis) / 100;

                if (basis < 0)
                {
                    return 0;
                }
                return basis;
            }
        }

        public string CO2AverageString
        {
            get
            {
                return Math.Round(CO2Average) + " g/km";
            }
        }

        public double CO2Overall
        {
            get
            {
                // Multiplies by the route in kilometres, converting a mile route first. Example:
                // 139.8 × 10000 = 1398000.
                double route = RouteValue;

                if (odotype == OdometerUnits.Miles)
                {
                    route = MI2KM(route);
                }

                return (CO2Average * route);
            }
        }

        public string CO2OverallString
        {
            get
            {
                string ret = Math.Round(CO2Overall) + " g";
                // Switches to kg above 10000 g and to tonnes above 10000000 g, so 1398000 shows as
                // 1398 kg.
                if (CO2Overall > 1e4)
                {
                    ret = Math.Round(CO2Overall/1e3) + " kg";
                }

                if (CO2Overall > 1e7)
                {
                    ret = Math.Round(CO2Overall/1e6) + " t";
                }
                return ret;
            }
        }

        public double InterpolationMonth
        {
            get
            {
                // Returns the value from the last FillUp_RecalculateLength run. It covers the
                // current calendar year and does not follow the filter.
                return monthlymilage;
            }
        }

        public string InterpolationMonthString
        {
            get
            {
                double wert=InterpolationMonth;
                if (wert >= 0)
                {
                    return OdometerToString(wert, Unit);
                }
                return "-";
            }
        }

        public double InterpolationYear
        {
            get
            {
                return yearlymilage;
            }
        }

        public string InterpolationYearString
        {
            get
            {
                double wert = InterpolationYear;
                if (wert >= 0)
                {
                    return OdometerToString(wert, Unit);
                }
                return "-";
            }
        }

        /// <summary>
        /// calculates the overall average consumption
        /// </summary>
        /// <returns></returns>
        public double OverallAverageConsumption()
        {
            // Uses the configured unit. The result is -1 when consumption cannot be computed.
            return OverallAverageConsumption(Config.StandardConsumptionType);
        }

        public double OverallAverageConsumption(ConsumptionTypes ct)
        {
            // Uses the filtered route and FillUp_Amount, whose unit follows MyConsumptionType, and
            // the switch brings both into the units of ct. Example: 10000 km and 650 l give 6.5
            // l/100km, or about 15.38 km/l.
            double distance = RouteValue;
            double fillupval = FillUp_Amount;

            // We can only calculate if theres a value
            if (fillupval > 0 && distance > 0)
            {
                // Get unit conversions right
                switch (ct)
                {
                    case ConsumptionTypes.KilometersPerLiter:
                        // The amount is in gallons when the configured type is an mpg kind, so it
                        // is turned back into litres here.
                        if (MyConsumptionType == ConsumptionTypes.MilesPerGallonUK)
                        {
                            fillupval = FillUp.GALUK2LITER(fillupval);
                        }

                        if (MyConsumptionType == ConsumptionTypes.MilesPerGallonUS)
                        {
                            fillupval = FillUp.GALUS2LITER(fillupval);
                        }

                        if (Unit == OdometerUnits.Miles)
                        {
                            distance = MI2KM(RouteValue);
                        }
                        

                        // Go
                        return (distance / fillupval);
                    case ConsumptionTypes.LitersOn100km:
                        if (MyConsumptionType == ConsumptionTypes.MilesPerGallonUK)
                        {
                            fillupval = FillUp.GALUK2LITER(fillupval);
                        }

                        if (MyConsumptionType == ConsumptionTypes.MilesPerGallonUS)
                        {
                            fillupval = FillUp.GALUS2LITER(fillupval);
                        }

                        if (Unit == OdometerUnits.Miles)
                        {
                            distance = MI2KM(RouteValue);
                        }

                        // Go
                        return ((fillupval * 100) / (distance));
                    case ConsumptionTypes.MilesPerGallonUK:
                        if (MyConsumptionType == ConsumptionTypes.KilometersPerLiter 
                            || MyConsumptionType == ConsumptionTypes.LitersOn100km)
                        {
                            // A litre amount is turned into imperial gallons, and a mile distance
                            // is used as is.
                            fillupval = FillUp.LITER2GALUK(fillupval);
                        }

                        if (MyConsumptionType == ConsumptionTypes.MilesPerGallonUS)
                        {
                            // A US-gallon amount goes through litres to reach imperial gallons.
                            fillupval = FillUp.LITER2GALUK(FillUp.GALUS2LITER(fillupval));
                        }

                        if (odotype == OdometerUnits.Kilometer)
                        {
                            distance = KM2MI(RouteValue);
                        }

                        // Go
                        return (distance / fillupval);
                    case ConsumptionTypes.MilesPerGallonUS:
                        if (MyConsumptionType == ConsumptionTypes.KilometersPerLiter
                            || MyConsumptionType == ConsumptionTypes.LitersOn100km)
                        {
                            fillupval = FillUp.LITER2GALUS(fillupval);
                        }

                        if (MyConsumptionType == ConsumptionTypes.MilesPerGallonUK)
                        {
                            fillupval = FillUp.LITER2GALUS(FillUp.GALUK2LITER(fillupval));
                        }

                        if (odotype == OdometerUnits.Kilometer)
                        {
                            distance = KM2MI(RouteValue);
                        }

                        // Go
                        return (distance / fillupval);
                }
            }

            return -1;
        }

        /// <summary>
        /// get the average consumption as a string
        /// </summary>
        /// <returns></returns>
        public string OverallAverageConsumptionString(ConsumptionTypes ct)
        {
            // -1, and any unit not handled by the switch, give "]-[".
            double d = OverallAverageConsumption(ct);
            if (d != -1)
            {
                switch (ct)
                {
                    case ConsumptionTypes.KilometersPerLiter:
                        return Math.Round(d, 0) + " km/l";
                    case ConsumptionTypes.LitersOn100km:
                        return Math.Round(d, 3) + " l/100km";
                    case ConsumptionTypes.MilesPerGallonUK:
                        return Math.Round(d, 0) + " mpg(UK)";
                    case ConsumptionTypes.MilesPerGallonUS:
                        return Math.Round(d, 0) + " mpg(US)";
                }
                return "]-[";
            }
            return "]-[";
        }

        public string OverallAverageConsumptionString()
        {
            return OverallAverageConsumptionString(Config.StandardConsumptionType);
        }

        /// <summary>
        /// gives the current consumption in the default unit
        /// </summary>
        /// <returns></returns>
        public double GetCurrentConsumption()
        {
            return GetCurrentConsumption(Config.StandardConsumptionType);
        }

        /// <summary>
        /// gives the current consumption as a string in the default unit
        /// </summary>
        /// <returns></returns>
        public string GetCurrentConsumptionString()
        {
            return GetCurrentConsumptionString(Config.StandardConsumptionType);
        }

        /// <summary>
        /// gives the current consumption in requested unit
        /// </summary>
        /// <returns></returns>
        public double GetCurrentConsumption(ConsumptionTypes ct)
        {
            // Always uses the newest fill-up in the full list, ignoring the filter. The result is
            // -1 when its Length is not positive.
            return GetFillupConsumption(FillUp_CountUF - 1, ct, true);
        }

        /// <summary>
        /// gives the current consumption as a string in the requested unit
        /// </summary>
        /// <returns></returns>
        public string GetCurrentConsumptionString(ConsumptionTypes ct)
        {
            // Formats the newest fill-up's consumption as GetFillupConsumptionString does, "]-["
            // included.
            return GetFillupConsumptionString(FillUp_CountUF - 1, ct, true);
        }

        #endregion

        #region string2OdometerUnit & string2ConsumptionType

        /// <summary>
        /// odo unit as string
        /// </summary>
        /// <param name="unit">odo unit</param>
        /// <returns></returns>
        public static string ToShortOdometerUnitString(OdometerUnits unit)
        {
            // Unhandled values give an empty string.
            switch (unit)
            {
                case OdometerUnits.Kilometer:
                    return "km";
                case OdometerUnits.Miles:
                    return "mi";
            }
            return "";
        }

        /// <summary>
        /// odo unit as readable (translated) string
        /// </summary>
        /// <param name="unit">odo unit</param>
        /// <returns></returns>
        public static string ToLongOdometerUnitString(OdometerUnits unit)
        {
            switch (unit)
            {
                case OdometerUnits.Kilometer:
                    return Config.Language.Translate("Kilometers");
                case OdometerUnits.Miles:
                    return Config.Language.Translate("Miles");
            }
            return "";
        }
        #endregion

        #region Conversions, etc.

        // Converts Kilometers to Miles
        public static double KM2MI(double km)
        {
            // 100 km / 1.609 ≈ 62.15 mi. MI2KM multiplies by the same factor, so a round trip
            // returns the input up to floating-point error.
            return (km / 1.609);
        }

        // Converts Miles to Kilometers
        public static double MI2KM(double mi)
        {
            return (mi * 1.609);
        }

        /// <summary>
        /// convert a odo value and unit to a string
        /// </summary>
        /// <param name="value">the odo value</param>
        /// <param name="unit">the odo unit</param>
        /// <returns></returns>
        public static string OdometerToString(double value, OdometerUnits unit)
        {
            // Rounds to whole units using Math.Round's default rounding of halves to even: 1234.6
            // gives "1235 km" and 1234.5 gives "1234 km". Any other unit leaves just the number
            // and a space.
            string ret = Math.Round(value, 0) + " ";
            switch (unit)
            {
                case OdometerUnits.Kilometer:
                    ret += "km";
                    break;
                case OdometerUnits.Miles:
                    ret += "mi";
                    break;
            }
            return ret;
        }
        #endregion
        #region ToString

        /// <summary>
        /// compares this and another car object
        /// </summary>
        /// <param name="car">other car object</param>
        /// <returns></returns>
        public bool Equals(Car car)
        {
            // Compares name and sign ordinally and case-sensitively. It is an overload taking Car,
            // not an override of object.Equals, so collections using default equality do not call
            // it.
            if (name.Equals(car.name) && sign.Equals(car.sign)) {
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// virtual string representation
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows name and sign, e.g. "Golf [AB-123]".
            return name + " [" + sign + "]";
        }

        /// <summary>
        /// return the car object and data as string
        /// </summary>
        /// <returns></returns>
        public string ToStringDB()
        {
            // One record: the tag VEHICLE, then name, sign, description, the odometer, fuel type
            // and unit as integers, and the global-filter flag. Each value is in single quotes and
            // separated by ";". ParseStringDB reads the fields at these positions, so both must
            // stay in step.
            return "'VEHICLE';'" +
                Core.PrepareForSave(name) + "';'" +
                Core.PrepareForSave(sign) + "';'" +
                Core.PrepareForSave(description) + "';'" +
                Core.PrepareForSave(odometer) + "';'" +
                (int)cartype + "';'" +
                (int)odotype + "';'" +
                Core.PrepareForSave(useglobalfilter) + "'";
        }

        /// <summary>
        /// create a car object by data
        /// </summary>
        /// <param name="str">string value with car data</param>
        /// <returns></returns>
        public static Car ParseStringDB(string str)
        {
            string sep = ";";
            // Splits on every ";", then strips the quotes from each field before passing it to
            // Core's load helpers.
            string[] cnt = str.Split(sep.ToCharArray());

            String n, s, d;
            double o;
            CarTypes ct;
            OdometerUnits od;
            bool ugf;
            Car car;

            try
            {
                if (cnt[0].Trim('\'').CompareTo("VEHICLE") == 0)
                {
                    n = Core.PrepareStringFromLoad(cnt[1].Trim('\''));
                    s = Core.PrepareStringFromLoad(cnt[2].Trim('\''));
                    d = Core.PrepareStringFromLoad(cnt[3].Trim('\''));
                    o = Core.PrepareDoubleFromLoad(cnt[4].Trim('\''));
                    // The integers are cast to the enums without a range check.
                    ct = (CarTypes)Core.PrepareIntegerFromLoad(cnt[5].Trim('\''));
                    od = (OdometerUnits)Core.PrepareIntegerFromLoad(cnt[6].Trim('\''));
                    ugf = Core.PrepareBoolFromLoad(cnt[7].Trim('\''));
                    // The record order is name, sign, description, while the constructor takes
                    // name, description and sign, hence the order n, d, s.
                    car = new Car(n, d, s, o, ct, od, ugf);
                }
                else
                {
                    throw new FormatException();
                }
            }
            catch (Exception)
            {
                // Any failure, including a missing field or a wrong tag, becomes a plain
                // FormatException. The original exception is not kept.
                throw new FormatException();
            }

            return car;
        }
        #endregion

    }
}
