/*
 * Holds a filter kind with a start date and an end date, describes the filter for display, and
 * converts it to and from a record line tagged FILTER. Both dates default to today at
 * construction, and the kind decides which of them matters.
 */
using System;

namespace AutoManager_core
{
    /// <summary>
    /// The date range the lists and figures are narrowed to; Car turns it into an inclusive range.
    /// </summary>
    public class Filter
    {
        public enum FilterTypes { None, Month, Year, YearMonth, Startfiltered, Endfiltered, Blockfiltered };

        private FilterTypes type = FilterTypes.None;
        private DateTime startFilter = DateTime.Today;
        private DateTime endFilter = DateTime.Today;

        public Filter()
        {
        }

        public FilterTypes Type
        {
            get { return type; }
            set { type = value; }
        }

        public DateTime StartFilter
        {
            get { return startFilter; }
            set { startFilter = value; }
        }

        public DateTime EndFilter
        {
            get { return endFilter; }
            set { endFilter = value; }
        }

        /// <summary>
        /// Month and Year show only that part of the start date, and YearMonth shows both.
        /// Startfiltered uses only the start, Endfiltered only the end, and Blockfiltered both;
        /// None and any undeclared value fall to Unfiltered.
        /// </summary>
        public override string ToString()
        {
            switch (type)
            {
                case FilterTypes.Month:
                    return Config.MonthToString(startFilter.Month);
                case FilterTypes.Year:
                    return startFilter.Year + "";
                case FilterTypes.YearMonth:
                    return Config.MonthToString(startFilter.Month) + " " + startFilter.Year;
                case FilterTypes.Startfiltered:
                    return Config.Language.Translate("From") + " " + startFilter.ToShortDateString();
                case FilterTypes.Endfiltered:
                    return Config.Language.Translate("To") + " " + endFilter.ToShortDateString();
                case FilterTypes.Blockfiltered:
                    return startFilter.ToShortDateString() + " - " + endFilter.ToShortDateString();
                default:
                    return Config.Language.Translate("Unfiltered");
            }
        }

        /// <summary>
        /// Writes the kind as an integer, then the start and the end; ParseStringDB reads them at
        /// indices 1 to 3 in the same order.
        /// </summary>
        public string ToStringDB()
        {
            return "'FILTER';'" +
                Core.PrepareForSave((int)type) + "';'" +
                Core.PrepareForSave(startFilter) + "';'" +
                Core.PrepareForSave(endFilter) + "'";
        }

        public static Filter ParseStringDB(string str)
        {
            string[] cnt = str.Split(';');
            try
            {
                if (cnt[0].Trim('\'').CompareTo("FILTER") == 0)
                {
                    // The fields are set directly because the only constructor takes no values.
                    // The kind is cast without a range check, and a wrong tag or any failure gives
                    // FormatException.
                    Filter filter = new Filter();
                    filter.type = (FilterTypes)Core.PrepareIntegerFromLoad(cnt[1].Trim('\''));
                    filter.startFilter = Core.PrepareDateTimeFromLoad(cnt[2].Trim('\''));
                    filter.endFilter = Core.PrepareDateTimeFromLoad(cnt[3].Trim('\''));
                    return filter;
                }
            }
            catch (Exception)
            {
            }
            throw new FormatException();
        }
    }
}
