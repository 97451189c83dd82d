/*
 * Describes how an entry repeats: a mode, a distance for odometer repetition, and optional end
 * limits by odometer or by date, all fixed once constructed. It renders a translated description
 * and converts to and from a record line tagged REPETITION.
 */
using System;

namespace AutoManager_core
{
    /// <summary>
    /// How a cost or appointment repeats: once, by date (weekly, monthly, yearly) or every
    /// Odometer distance, optionally up to an end date or end odometer.
    /// </summary>
    public class Repetition
    {
        public enum RepetitionModes { Once, Weekly, Monthly, Yearly, Odometerly };

        private RepetitionModes mode = RepetitionModes.Once;
        private double odometer = 0;
        private bool isOdometerEnded = false;
        private double odometerMaximum = 0;
        private bool isDateTimeEnded = false;
        private DateTime dateTimeMaximum = DateTime.Today;

        /// <summary>
        /// The default is Once with no limits, and the date limit starts at today's date.
        /// </summary>
        public Repetition()
        {
        }

        public Repetition(RepetitionModes mode, double odometer, bool isOdometerEnded, double odometerMaximum, bool isDateTimeEnded, DateTime dateTimeMaximum)
        {
            this.mode = mode;
            this.odometer = odometer;
            this.isOdometerEnded = isOdometerEnded;
            this.odometerMaximum = odometerMaximum;
            this.isDateTimeEnded = isDateTimeEnded;
            this.dateTimeMaximum = dateTimeMaximum;
        }

        public RepetitionModes Mode
        {
            get { return mode; }
        }

        /// <summary>
        /// The distance between two occurrences of an Odometerly repetition.
        /// </summary>
        public double Odometer
        {
            get { return odometer; }
        }

        public bool IsOdometerEnded
        {
            get { return isOdometerEnded; }
        }

        public double OdometerMaximum
        {
            get { return odometerMaximum; }
        }

        public bool IsDateTimeEnded
        {
            get { return isDateTimeEnded; }
        }

        public DateTime DateTimeMaximum
        {
            get { return dateTimeMaximum; }
        }

        /// <summary>
        /// Once returns right away, so no limit suffix is added to it even when a limit flag is
        /// set.
        /// </summary>
        public override string ToString()
        {
            string s;
            switch (mode)
            {
                case RepetitionModes.Weekly:
                    s = Config.Language.Translate("Weekly");
                    break;
                case RepetitionModes.Monthly:
                    s = Config.Language.Translate("Monthly");
                    break;
                case RepetitionModes.Yearly:
                    s = Config.Language.Translate("Yearly");
                    break;
                case RepetitionModes.Odometerly:
                    // The template is translated first and <X> is replaced afterwards, so a
                    // translation must keep the <X> marker. The distance is rounded to whole
                    // units, so 15000.4 gives "Every 15000" with an untranslated template.
                    s = Config.Language.Translate("Every <X>").Replace("<X>", Math.Round(odometer, 0) + "");
                    break;
                default:
                    return Config.Language.Translate("Once");
            }
            // An odometer limit is shown only for Odometerly, and a date limit only for the date
            // modes. The other flag is ignored, so a weekly repetition with only IsOdometerEnded
            // set reads just "Weekly".
            if (mode == RepetitionModes.Odometerly && isOdometerEnded)
            {
                s += " " + Config.Language.Translate("until <X>").Replace("<X>", Math.Round(odometerMaximum, 0) + "");
            }
            if (mode != RepetitionModes.Odometerly && isDateTimeEnded)
            {
                // Example: Monthly with a date limit reads "Monthly until " followed by the short
                // date in the current culture.
                s += " " + Config.Language.Translate("until <X>").Replace("<X>", dateTimeMaximum.ToShortDateString());
            }
            return s;
        }

        /// <summary>
        /// Six fields follow the tag, starting with the mode as an integer, in the order
        /// ParseStringDB reads them at indices 1 to 6.
        /// </summary>
        public string ToStringDB()
        {
            return "'REPETITION';'" +
                Core.PrepareForSave((int)mode) + "';'" +
                Core.PrepareForSave(odometer) + "';'" +
                Core.PrepareForSave(isOdometerEnded) + "';'" +
                Core.PrepareForSave(odometerMaximum) + "';'" +
                Core.PrepareForSave(isDateTimeEnded) + "';'" +
                Core.PrepareForSave(dateTimeMaximum) + "'";
        }

        public static Repetition ParseStringDB(string str)
        {
            string[] cnt = str.Split(';');
            try
            {
                if (cnt[0].Trim('\'').CompareTo("REPETITION") == 0)
                {
                    // The mode is cast without a range check, so an unknown number gives an
                    // undeclared mode that ToString shows as Once; a wrong tag or any failure
                    // gives FormatException.
                    return new Repetition((RepetitionModes)Core.PrepareIntegerFromLoad(cnt[1].Trim('\'')),
                        Core.PrepareDoubleFromLoad(cnt[2].Trim('\'')),
                        Core.PrepareBoolFromLoad(cnt[3].Trim('\'')),
                        Core.PrepareDoubleFromLoad(cnt[4].Trim('\'')),
                        Core.PrepareBoolFromLoad(cnt[5].Trim('\'')),
                        Core.PrepareDateTimeFromLoad(cnt[6].Trim('\'')));
                }
            }
            catch (Exception)
            {
            }
            throw new FormatException();
        }
    }
}
