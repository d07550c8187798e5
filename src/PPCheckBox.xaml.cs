using System;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core.Attributes;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core.Util;

namespace TALVEREL.Apps.Clients.ConfigurationUtility.Controls
{
    /// <summary>
    /// Interaction logic for PPCheckBox.xaml
    /// </summary>
    [ControlName("CheckBox")]
    public partial class PPCheckBox : PPControl, IValueConverter
    {

        /// <summary>
        /// Holds a list of CheckBox configuration elements.
        /// </summary>
        private List<DisplayValuePair> checkValues;

        /// <summary>
        /// Holds the value of the delimiter used for storing concatenations of checked values
        /// </summary>
        private string _delimiter;
        /// <summary>
        /// Create an object for synchronizing write access to the answer object in a thread safe matter.
        /// </summary>
        private Object ansLock = new Object();

        /// <summary>
        /// Construct an instance of the MultiCheck object to process options which have
        /// a single name and value, or a nested sequence of check options stored as an
        /// array of key/value pair, where the selected values are a sequence of values
        /// separated by a common delimiter into a single string value in the answer collection.
        /// </summary>
        public PPCheckBox()
        {
            // The parent control is built first; Delimiter then defaults to a comma until the
            // optional delimiter attribute sets it.
            InitializeComponent();
            Delimiter = ",";
        }

        /// <summary>
        /// Initialize the MultiCheck object, particularly, by clearing out its children controls,
        /// and building them from the CheckValues list of ConfigElementArray "check" values,
        /// repeating the process only if there is some change in the CheckValues array of
        /// configuration binding values.
        /// </summary>
        protected override void Initialize()
        {
            // first initialize its child controls.
            base.Initialize();

            // Clear and recreate the check button group options.
            chkButtons.Children.Clear();
      
            // From the CheckValues List of ConfigElementArray "check" value pairs,
            // create a sequence of CheckBox configuration values, whose values
            // are separated by the common delimiter, and store in the answer.      
            CheckBox chk;
            Binding bnd;

            // Every box binds to the same Answer string, and each one tells its own option apart
            // through the ConverterParameter.
            foreach (DisplayValuePair ck in CheckValues)
            {
                chk = new CheckBox();
                chk.Content = ck.Display;
                chk.Margin = new System.Windows.Thickness(0, 0, 0, 4);

                bnd = new Binding("Answer");
                bnd.Source = this;
                bnd.Mode = BindingMode.TwoWay;
                // This control is also the converter, so Convert and ConvertBack use its current
                // Delimiter and its ansLock.
                bnd.Converter = this;
                bnd.ConverterParameter = ck.Value;

                chk.SetBinding(ToggleButton.IsCheckedProperty, bnd);

                chkButtons.Children.Add(chk);
            }
        }

        /// <summary>
        /// Gets or sets a list of CheckBox options represented by unique combinations
        /// of key/value element pairs. Note we have to 
        /// to use the ConfigElementArray, because this option is a list of values.  Further
        /// if we wanted nested configuration options, we could again use the same attribute
        /// to streamline the configuration process.
        /// </summary>
        [ConfigElementArray("check")]
        public List<DisplayValuePair> CheckValues
        {
            get { return checkValues; }
            set { checkValues = value; }
        }
        
        /// <summary>
        /// Gets or sets the delimiter value used to concatenate the ChecValues key/values pair into
        /// a string that is stored in the Answer object property. This is value is taken in as an
        /// optional configuration delimiter attribute, hense, the name of the backing data store
        /// variable does not address the delimiter.
        /// </summary>
        [ConfigAttribute("delimiter", Required=false)]
        public string Delimiter
        {
            get { return _delimiter; }
            set { _delimiter = value; }
        }

        /// <summary>
        /// Convert the concatenated values string from the Answer object CheckValues element array into
        /// a true bool if the any check value is found, and return that to the caller.
        /// </summary>
        /// <param name="value">The value to transform, i.e., the concatenated string of values.</param>
        /// <param name="targetType">The type expecting to be returned, i.e., an array of values.</param>
        /// <param name="parameter">The value to look for in the returned array of values.</param>
        /// <param name="culture">What culture to use in the return value.</param>
        /// <returns>Returns true or false</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is split with None, so empty pieces are kept. An empty piece matches only
            // when the option value is itself empty.
            string[] sep = { Delimiter };
            // A null Answer throws here, so Answer must hold a string before the boxes bind to it.
            string[] vArr = value.ToString().Split(sep, StringSplitOptions.None);
            
            foreach (string v in vArr)
            {
                // The match is exact and case-sensitive on whole pieces, so "ab" is not matched by
                // the option "a".
                if (v == parameter.ToString())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// If the value arrives here being true, add the configuration value to the answer, otherwise,
        /// assume the false and remove the configuration value from the answer.
        /// </summary>
        /// <param name="value">The boolean value from the Ckeck box group options.</param>
        /// <param name="targetType">The type of the variable to store in the answer, in this case this is a string.</param>
        /// <param name="parameter">The parameter to look for when the value is false, that is stored in the configuration value.</param>
        /// <param name="culture">What culture to use in the conversion.</param>
        /// <returns>Returns a string value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Ticking or clearing a box rebuilds Answer from its current value, and the lock keeps
            // two rebuilds from running at the same time.
            lock (ansLock)
            {
                bool newVal;

                // If the bound value is convertable into a bool value, then try to add or remove the
                // configuration value (stored in the "parameter" argument), to or from the array of Answer values.
                if (Boolean.TryParse(value.ToString(), out newVal))
                {
                    // Create an array tht holds the Answer value splitting the old value by the delimiter.
                    string[] options = { Delimiter };
                    // Empty entries are dropped here, so stray delimiters such as "a,,b" collapse
                    // to "a,b" on the next toggle.
                    string[] ansValues = Answer.ToString().Split(options, StringSplitOptions.RemoveEmptyEntries);

                    // Keep the Answer values, less the configuration value (stored in the "parameter" argument).
                    var ansResults = ansValues.Where(v => v != parameter.ToString());

                    // Keep track of the number of non empty results in a counter.
                    int ansCount = ansResults.Count();

                    // If we want the new check value to be added.
                    if (newVal)
                    {
                        // If the count of non empty Answer values is greater than zero, then
                        // take the non empty results and concatenate them with the delimiter
                        // and add check value, which can be anywhere in the sequence.
                        if (ansCount > 0)
                            return ansResults.Aggregate((current, next) => current + Delimiter + next) + Delimiter + parameter;

                        // Just return the check value (stored in the "parameter" argument).
                        return parameter;
                    }

                    // If we want the new check value removed, if the count of non empty Answer values
                    // is greater than zero, concatenate the non empty results with the delimiter.
                    if (ansCount > 0)
                        return ansResults.Aggregate((current, next) => current + Delimiter + next);
                    
                    // Return an empty string.
                    return String.Empty;
                }

                // If the variable was not bound to a bool value, return the existing Answer string as is.
                return Answer;
            }
        }
    }
}
