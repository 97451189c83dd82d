/*
 * Describes a cost as a ScheduledEntry plus a Money amount. It writes the cost as a record line
 * tagged COST, with the amount and the currency name first, then the fields of the base entry.
 */
using System;

namespace AutoManager_core
{
    /// <summary>
    /// An expense (negative money) or an income (positive money), due by date or by odometer.
    /// </summary>
    public class Cost : ScheduledEntry
    {
        private Money money;

        public Cost(Money money, DateTime datetime, string title, string notes, string category)
            : base(true, datetime, 0, title, notes, category)
        {
            this.money = money;
        }

        /// <summary>
        /// An odometer cost still carries today's date, taken when it is constructed.
        /// </summary>
        public Cost(Money money, double odometer, string title, string notes, string category)
            : base(false, DateTime.Today, odometer, title, notes, category)
        {
            this.money = money;
        }

        public Money Money
        {
            get { return money; }
        }

        public bool IsDateCost
        {
            get { return IsDateEntry; }
        }

        public bool IsOdometerCost
        {
            get { return !IsDateEntry; }
        }

        public Cost Clone()
        {
            return (Cost)CloneEntry();
        }

        /// <summary>
        /// A missing currency is written as an empty name, so the line keeps its field count.
        /// </summary>
        public string ToStringDB()
        {
            return "'COST';'" +
                Core.PrepareForSave(money.Value) + "';'" +
                Core.PrepareForSave(money.Currency != null ? money.Currency.Name : "") + "';" +
                FieldsToStringDB();
        }

        public static Cost ParseStringDB(string str)
        {
            string[] cnt = str.Split(';');
            try
            {
                if (cnt[0].Trim('\'').CompareTo("COST") == 0)
                {
                    // The currency is looked up by its stored name and falls back to
                    // Config.StandardCurrency when the lookup gives null. The remaining base
                    // fields are then read from index 3, and a wrong tag or any failure gives
                    // FormatException.
                    Cost cost = new Cost(new Money(Core.PrepareDoubleFromLoad(cnt[1].Trim('\'')),
                        Data.GetCurrency(Core.PrepareStringFromLoad(cnt[2].Trim('\''))) ?? Config.StandardCurrency), DateTime.Today, "", "", "");
                    cost.ReadFieldsFromDB(cnt, 3);
                    return cost;
                }
            }
            catch (Exception)
            {
            }
            throw new FormatException();
        }
    }
}
