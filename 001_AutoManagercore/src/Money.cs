using System;

namespace AutoManager_core
{
    /// <summary>
    /// An amount in a currency. A positive amount is an income, a negative one an expense.
    /// </summary>
    public class Money
    {
        private double value;
        private Currency currency;

        public Money(double value, Currency currency)
        {
            this.value = value;
            this.currency = currency;
        }

        public double Value
        {
            get { return value; }
        }

        public Currency Currency
        {
            get { return currency; }
        }

        /// <summary>
        /// The same amount in the standard currency; no exchange rate is kept, so the value stays.
        /// </summary>
        public Money ToStandardCurrency()
        {
            return new Money(value, Config.StandardCurrency);
        }

        public string ToAbsString()
        {
            return FormatMoneyShort(new Money(Math.Abs(value), currency));
        }

        /// <summary>
        /// The amount with two decimals and the currency's short name, e.g. "12.50 EUR".
        /// </summary>
        public static string FormatMoneyLong(Money money)
        {
            return money.value.ToString("0.00") + (money.currency != null ? " " + money.currency.ShortName : "");
        }

        /// <summary>
        /// The amount with two decimals and the currency's sign, e.g. "12.50 €".
        /// </summary>
        public static string FormatMoneyShort(Money money)
        {
            return money.value.ToString("0.00") + (money.currency != null ? " " + money.currency.Sign : "");
        }

        public override string ToString()
        {
            return FormatMoneyShort(this);
        }
    }
}
