/*
 * Records one refuelling with its amount, odometer, volume unit and money, which holds either the
 * total or the price per unit depending on the mode. The two cost getters derive the other figure
 * from the amount, and the Mode setter rewrites the money so the costs are kept. ToLitre and the
 * gallon methods copy the fill-up into another unit by going through litres. Length and FillSum
 * start at -1, change only through their setters and are not part of the record line tagged
 * FILLUP.
 */
using System;

namespace AutoManager_core
{
    /// <summary>
    /// One refuelling. Its money is the total or the price per unit, as the mode says; the other
    /// figure is derived from the amount.
    /// </summary>
    public class FillUp
    {
        public enum VolumeUnits { Litre, ImperialGallon, USGallon, CubicMeter };
        public enum MoneyModes { OverallCosts, CostsPerUnit };

        /// <summary>
        /// Each unit converts through litres; LitresPer maps a unit to one of these factors and
        /// gives 1 for Litre.
        /// </summary>
        private const double LitresPerImperialGallon = 4.54609;
        private const double LitresPerUSGallon = 3.785411784;
        private const double LitresPerCubicMeter = 1000;

        private DateTime datetime;
        private double value;
        private double odometer;
        private VolumeUnits unit;
        private Money money;
        private MoneyModes mode;
        private string notes;
        private bool fullRefill;
        private double length = -1;
        private double fillSum = -1;

        public FillUp(DateTime datetime, double value, double odometer, VolumeUnits unit, Money money, MoneyModes mode, string notes, bool fullRefill)
        {
            this.datetime = datetime;
            this.value = value;
            this.odometer = odometer;
            this.unit = unit;
            this.money = money;
            this.mode = mode;
            this.notes = notes == null ? "" : notes;
            this.fullRefill = fullRefill;
        }

        public DateTime DateTime
        {
            get { return datetime; }
        }

        public double Odometer
        {
            get { return odometer; }
        }

        /// <summary>
        /// The amount of fuel in Unit.
        /// </summary>
        public double Value
        {
            get { return value; }
        }

        public VolumeUnits Unit
        {
            get { return unit; }
        }

        public string Notes
        {
            get { return notes; }
        }

        public bool FullRefill
        {
            get { return fullRefill; }
        }

        /// <summary>
        /// Distance since the last full refill, or -1 when not computed.
        /// </summary>
        public double Length
        {
            get { return length; }
            set { length = value; }
        }

        /// <summary>
        /// Litres filled since the last full refill, this one included, or -1 when not computed.
        /// </summary>
        public double FillSum
        {
            get { return fillSum; }
            set { fillSum = value; }
        }

        /// <summary>
        /// Switching the mode keeps the costs: the money becomes the figure of the new mode.
        /// </summary>
        public MoneyModes Mode
        {
            get { return mode; }
            // The new money is computed while mode still holds the old value, because the cost
            // getters branch on it; swapping the two lines would keep the old money unchanged.
            // Example: 40 litres at 1.50 per unit switched to OverallCosts stores 60.00, and
            // switching back stores 60.00 / 40 = 1.50. With an amount of 0 the per-unit figure is
            // 0, so switching to CostsPerUnit and back yields 0.
            set
            {
                money = value == MoneyModes.OverallCosts ? OverallCosts : CostsPerUnit;
                mode = value;
            }
        }

        public Money OverallCosts
        {
            get
            {
                if (mode == MoneyModes.OverallCosts)
                {
                    return money;
                }
                // Derives the total as the price per unit times the amount, in the same currency.
                return new Money(money.Value * value, money.Currency);
            }
        }

        public Money CostsPerUnit
        {
            get
            {
                if (mode == MoneyModes.CostsPerUnit)
                {
                    return money;
                }
                // Divides the total by the amount; an amount of 0 or less gives 0 instead of
                // dividing.
                return new Money(value > 0 ? money.Value / value : 0, money.Currency);
            }
        }

        public FillUp ToLitre()
        {
            return ToUnit(VolumeUnits.Litre);
        }

        public FillUp ToImperialGallon()
        {
            return ToUnit(VolumeUnits.ImperialGallon);
        }

        public FillUp ToUSGallon()
        {
            return ToUnit(VolumeUnits.USGallon);
        }

        /// <summary>
        /// Converts the amount to litres and then to the target unit. The total is always stored
        /// with mode OverallCosts, so the cost stays the same and the per-unit price follows the
        /// new amount. Example: 10 imperial gallons are 45.4609 litres, about 12.01 US gallons.
        /// Length and FillSum are copied over because the constructor would leave them at -1.
        /// </summary>
        private FillUp ToUnit(VolumeUnits target)
        {
            double litres = value * LitresPer(unit);
            FillUp converted = new FillUp(datetime, litres / LitresPer(target), odometer, target, OverallCosts, MoneyModes.OverallCosts, notes, fullRefill);
            converted.length = length;
            converted.fillSum = fillSum;
            return converted;
        }

        private static double LitresPer(VolumeUnits unit)
        {
            switch (unit)
            {
                case VolumeUnits.ImperialGallon:
                    return LitresPerImperialGallon;
                case VolumeUnits.USGallon:
                    return LitresPerUSGallon;
                case VolumeUnits.CubicMeter:
                    return LitresPerCubicMeter;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Static conversions between litres and the two gallon units, using the same factors as
        /// ToUnit.
        /// </summary>
        public static double LITER2GALUK(double litre)
        {
            return litre / LitresPerImperialGallon;
        }

        public static double LITER2GALUS(double litre)
        {
            return litre / LitresPerUSGallon;
        }

        public static double GALUK2LITER(double gallon)
        {
            return gallon * LitresPerImperialGallon;
        }

        public static double GALUS2LITER(double gallon)
        {
            return gallon * LitresPerUSGallon;
        }

        public static string ToShortVolumeUnit(VolumeUnits unit)
        {
            switch (unit)
            {
                case VolumeUnits.ImperialGallon:
                    return "gal(UK)";
                case VolumeUnits.USGallon:
                    return "gal(US)";
                case VolumeUnits.CubicMeter:
                    return "m³";
                default:
                    return "l";
            }
        }

        public static string ToLongVolumeUnit(VolumeUnits unit)
        {
            switch (unit)
            {
                case VolumeUnits.ImperialGallon:
                    return Config.Language.Translate("Imperial gallon");
                case VolumeUnits.USGallon:
                    return Config.Language.Translate("US gallon");
                case VolumeUnits.CubicMeter:
                    return Config.Language.Translate("Cubic meter");
                default:
                    return Config.Language.Translate("Litre");
            }
        }

        /// <summary>
        /// Rounds to two decimals before appending the short unit, so 12.3456 litres read "12.35
        /// l"; the number is formatted in the current culture.
        /// </summary>
        public static string AmountToString(double value, VolumeUnits unit)
        {
            return Math.Round(value, 2) + " " + ToShortVolumeUnit(unit);
        }

        /// <summary>
        /// Writes nine fields in the order ParseStringDB reads them at indices 1 to 9. Unit and
        /// mode go out as integers, and the money value written is the figure of the current mode.
        /// </summary>
        public string ToStringDB()
        {
            return "'FILLUP';'" +
                Core.PrepareForSave(datetime) + "';'" +
                Core.PrepareForSave(value) + "';'" +
                Core.PrepareForSave(odometer) + "';'" +
                Core.PrepareForSave((int)unit) + "';'" +
                Core.PrepareForSave(money.Value) + "';'" +
                Core.PrepareForSave(money.Currency != null ? money.Currency.Name : "") + "';'" +
                Core.PrepareForSave((int)mode) + "';'" +
                Core.PrepareForSave(notes) + "';'" +
                Core.PrepareForSave(fullRefill) + "'";
        }

        public static FillUp ParseStringDB(string str)
        {
            string[] cnt = str.Split(';');
            try
            {
                if (cnt[0].Trim('\'').CompareTo("FILLUP") == 0)
                {
                    // The currency is found by its stored name and falls back to
                    // Config.StandardCurrency when the lookup gives null. Unit and mode are cast
                    // without a range check, and a wrong tag or any failure gives FormatException.
                    return new FillUp(Core.PrepareDateTimeFromLoad(cnt[1].Trim('\'')),
                        Core.PrepareDoubleFromLoad(cnt[2].Trim('\'')),
                        Core.PrepareDoubleFromLoad(cnt[3].Trim('\'')),
                        (VolumeUnits)Core.PrepareIntegerFromLoad(cnt[4].Trim('\'')),
                        new Money(Core.PrepareDoubleFromLoad(cnt[5].Trim('\'')), Data.GetCurrency(Core.PrepareStringFromLoad(cnt[6].Trim('\''))) ?? Config.StandardCurrency),
                        (MoneyModes)Core.PrepareIntegerFromLoad(cnt[7].Trim('\'')),
                        Core.PrepareStringFromLoad(cnt[8].Trim('\'')),
                        Core.PrepareBoolFromLoad(cnt[9].Trim('\'')));
                }
            }
            catch (Exception)
            {
            }
            throw new FormatException();
        }
    }
}
