using System;
using System.Text;
using System.Windows;
using System.Windows.Data;

namespace TALVEREL.Apps.Clients.ConfigurationUtility.Controls
{
    /// <summary>
    /// A converter component that works with TextBoxes (not used for other controls) that expect
    /// file paths.  Some may expect the full path with a filename and extension, some my only expect just
    /// the path.  Some may or may not accept quotes.  
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class PrepareFilePathConverter : DependencyObject, IValueConverter
    {
        public string AppendFile
        {
            get { return (string)GetValue(AppendFileProperty); }
            set { SetValue(AppendFileProperty, value); }
        }

        // By default, set to null, which means, no file appending is needed.  This property
        // if not null, creats a file path out of the directory path given.

        private WrapTrimQuotesConverter wrapQuotes = new WrapTrimQuotesConverter();
        public static DependencyProperty AppendFileProperty =
                DependencyProperty.Register("AppendFile", typeof(string), typeof(PrepareFilePathConverter));

        public PrepareFilePathConverter()
        {
            AppendFile = null;
        }

        /// <summary>
        /// Quotes are stripped first so that HasExtension and GetDirectoryName see a bare path.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object ret = wrapQuotes.Convert(value, targetType, parameter, culture);

            if (ret == null) return ret;

            string v = ret.ToString();

            // Only an empty AppendFile cuts a file path down to its folder; null leaves it whole.
            // For example "C:\\a\\b.txt" shows as C:\\a.
            if (System.IO.Path.HasExtension(v) && AppendFile != null && AppendFile.Length == 0)
                v = System.IO.Path.GetDirectoryName(v);

            return v;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value is handed on as it is, so the file name is never appended to it.
            if (value == null) return wrapQuotes.ConvertBack(value, targetType, parameter, culture);

            // wrapQuotes removes the quotes from both ends, because Path.HasExtension and Path.Combine
            // throw on a quote as an invalid path character, and puts them back below.
            string v = wrapQuotes.Convert(value, targetType, parameter, culture).ToString();

            // A file name is appended only when the path has no extension. For example C:\\a with
            // AppendFile app.cfg is stored as "C:\\a\\app.cfg".
            if (!System.IO.Path.HasExtension(v) && AppendFile != null && AppendFile.Length > 0)
                v = System.IO.Path.Combine(v, AppendFile);

            return wrapQuotes.ConvertBack(v, targetType, parameter, culture);
        }
    }
}
