using System;
using System.Windows;
using System.Windows.Data;

namespace TALVEREL.Apps.Clients.ConfigurationUtility.Controls
{
    /// <summary>
    /// A class that handles validation of the quotes around strings.  Many configuration settings are
    /// accepted with or without beginning or ending quotations.  If quotes are incorrect, programms,
    /// will crash when started with -config paramete, or just quiety ignore the configuration option.
    /// This class removes all leading and ending quotes,then puts proper quotes around them.
    /// </summary>
    // This class can be extended to simply handle quote checking in general by restructuring 
    // because the WrapTrimQuotesConverter class is currently only used in the PrepareFilePathConverter,
    // and has no other uses.

    [ValueConversion(typeof(string), typeof(string))]
    public class WrapTrimQuotesConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value passes through unchanged, so an unset setting stays unset rather than
            // becoming an empty quoted string.
            if (value == null) return value;

            // Trim removes every leading and trailing quote, so "\"\"C:\\a\"" becomes C:\\a;
            // quotes inside the string are kept.
            return value.ToString().Trim(new char[] { '"' });
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return value;

            string ret = value.ToString();
            // Each end is checked on its own, so C:\\a" gains only a leading quote and ends as
            // "C:\\a". A lone quote, as an empty string becomes, is no pair, so it gains a leading
            // one and ends as "".
            if (!ret.EndsWith("\"")) ret += "\"";
            if (ret.Length < 2 || !ret.StartsWith("\"")) ret = "\"" + ret;

            return ret;
        }
    }
}
