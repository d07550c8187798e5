/*
 * A combo box control registered under the configuration name ComboBox; its constructor only loads
 * the markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core.Attributes;


namespace TALVEREL.Apps.Clients.ConfigurationUtility.Controls
{
    /// <summary>
    /// Interaction logic for PPComboBox.xaml
    /// </summary>
    [ControlName("ComboBox")]
    public partial class PPComboBox : PPControl
    {
        public PPComboBox()
        {
            InitializeComponent();
        }

    }
}
