using System;
using System.Globalization;

namespace AutoManager_core
{
    /// <summary>
    /// Turns field values into the text of a database or config row and back. A row is
    /// 'TAG';'field';'field', read by splitting on ';' and trimming the quotes, so a text field
    /// has its '%', ';', quotes and line breaks written as %xx. Numbers and dates are written
    /// culture-invariant.
    /// </summary>
    public static class Core
    {
        public static string PrepareForSave(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("%", "%25").Replace(";", "%3B").Replace("'", "%27").Replace("\r", "%0D").Replace("\n", "%0A");
        }

        public static string PrepareForSave(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string PrepareForSave(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        public static string PrepareForSave(bool value)
        {
            return value ? "1" : "0";
        }

        public static string PrepareForSave(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static string PrepareStringFromLoad(string value)
        {
            return value.Replace("%0A", "\n").Replace("%0D", "\r").Replace("%27", "'").Replace("%3B", ";").Replace("%25", "%");
        }

        public static int PrepareIntegerFromLoad(string value)
        {
            return int.Parse(value.Trim(), CultureInfo.InvariantCulture);
        }

        public static double PrepareDoubleFromLoad(string value)
        {
            return double.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static bool PrepareBoolFromLoad(string value)
        {
            value = value.Trim();
            return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public static DateTime PrepareDateTimeFromLoad(string value)
        {
            return DateTime.ParseExact(value.Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The decimal separator the user types, as the current culture writes it.
        /// </summary>
        public static string GetFloatPointCharacter()
        {
            return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        }

        /// <summary>
        /// Parses a number typed by the user with the current culture's separator, or with a '.'
        /// or ','; throws on anything else.
        /// </summary>
        public static double parseDoubleValue(string value)
        {
            string sep = GetFloatPointCharacter();
            value = value.Trim().Replace(".", sep).Replace(",", sep);
            return double.Parse(value, NumberStyles.Float, CultureInfo.CurrentCulture);
        }
    }
}
