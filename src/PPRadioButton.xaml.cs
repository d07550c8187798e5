/*
 * Shows one radio button for each configured rad entry and keeps the control's Answer equal to the
 * Value of whichever button is checked. Initialize rebuilds the buttons from RadValues. It gives
 * each button the entry's Display text and binds IsChecked two-way to Answer through a shared
 * converter, with the entry's Value as the parameter. The converter checks a button when Answer's
 * text matches its Value. Going back, it writes only a checked button's Value.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core.Attributes;


namespace TALVEREL.Apps.Clients.ConfigurationUtility.Controls
{
    /// <summary>
    /// Interaction logic for PPRadioButton.xaml
    /// </summary>
    [ControlName("RadioButton")]
    public partial class PPRadioButton : PPControl
    {
        private List<RadioButtonValue> radValues;

        [ConfigElementArray("rad")]
        public List<RadioButtonValue> RadValues
        {
            get { return radValues; }
            set { radValues = value; }
        }

        class RadMatchToBoolConverter : IValueConverter
        {
            public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {

                // A null Answer leaves every button unchecked; otherwise the texts are compared,
                // so an Answer of 2 checks only the button whose parameter is 2.
                if (value != null)
                    return (value.ToString() == parameter.ToString());

                return false;
            }

            /// <summary>
            /// Returns this button's Value to be stored as Answer when the button is checked. A button
            /// that is unchecked leaves Answer to the button that is checked.
            /// </summary>
            public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return true.Equals(value) ? parameter : Binding.DoNothing;
            }

        }    // RadMatchToBoolConverter


        public class RadioButtonValue : Element
        {
            private string disp;
            private string value;

            [ConfigAttribute("display", Required = true)]
            public string Display
            {
                get { return disp; }
                set { disp = value; }
            }

            [ConfigAttribute("value", Required = true)]
            public string Value
            {
                get { return value; }
                set { this.value = value; }
            }

        }

        public PPRadioButton()
        {
            InitializeComponent();
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Clearing first keeps a repeated Initialize from adding a second set of buttons.
            this.radButtons.Children.Clear();
            // The converter holds no state, so one instance serves every button, and only the
            // converter parameter differs between them.
            RadMatchToBoolConverter converter = new RadMatchToBoolConverter();
            foreach (RadioButtonValue button in this.RadValues)
            {
                RadioButton radbtn = new RadioButton();
                radbtn.Content = button.Display;
                radbtn.Margin = new Thickness(0, 0, 0, 4);
                Binding binding = new Binding("Answer");
                binding.Source = this;
                binding.Mode = BindingMode.TwoWay;
                binding.Converter = converter;
                binding.ConverterParameter = button.Value;
                radbtn.SetBinding(RadioButton.IsCheckedProperty, binding);
                // Buttons added to the same panel without a GroupName form one group in WPF, so
                // checking one unchecks the others, and their ConvertBack calls then leave Answer
                // alone.
                this.radButtons.Children.Add(radbtn);
            }
        }

    }
}
