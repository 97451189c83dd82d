/*
 * Holds a currency's full name, short name, sign and an integer of flags, and converts them to and
 * from a record line tagged CURRENCY.
 */
using System;

namespace AutoManager_core
{
    public class Currency
    {
        private string name;
        private string shortName;
        private string sign;
        private int flags;

        public Currency(string name, string shortName, string sign, int flags)
        {
            this.name = name;
            this.shortName = shortName;
            this.sign = sign;
            this.flags = flags;
        }

        /// <summary>
        /// The name is the key that Cost and FillUp store for their money's currency and pass to
        /// Data.GetCurrency when loading.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        public string ShortName
        {
            get { return shortName; }
        }

        public string Sign
        {
            get { return sign; }
        }

        /// <summary>
        /// Shows the name followed by the short name in brackets; for example, name Euro and short
        /// name EUR give "Euro [EUR]".
        /// </summary>
        public override string ToString()
        {
            return name + " [" + shortName + "]";
        }

        public string ToStringDB()
        {
            return "'CURRENCY';'" +
                Core.PrepareForSave(name) + "';'" +
                Core.PrepareForSave(shortName) + "';'" +
                Core.PrepareForSave(sign) + "';'" +
                Core.PrepareForSave(flags) + "'";
        }

        /// <summary>
        /// Reads the four fields from indices 1 to 4 in the order ToStringDB writes them; a wrong
        /// tag or any failure while reading gives FormatException.
        /// </summary>
        public static Currency ParseStringDB(string str)
        {
            string[] cnt = str.Split(';');
            try
            {
                if (cnt[0].Trim('\'').CompareTo("CURRENCY") == 0)
                {
                    return new Currency(Core.PrepareStringFromLoad(cnt[1].Trim('\'')),
                        Core.PrepareStringFromLoad(cnt[2].Trim('\'')),
                        Core.PrepareStringFromLoad(cnt[3].Trim('\'')),
                        Core.PrepareIntegerFromLoad(cnt[4].Trim('\'')));
                }
            }
            catch (Exception)
            {
            }
            throw new FormatException();
        }
    }
}
