/*
 * A text box control registered under the configuration name TextBox; its constructor only loads
 * the markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core.Attributes;
namespace TALVEREL.Apps.Clients.ConfigurationUtility.Controls
{
    /// <summary>
    /// Interaction logic for PPTextBox.xaml
    /// </summary>
    [ControlName("TextBox")]
    public partial class PPTextBox : PPControl
    {
        public PPTextBox()
        {
            InitializeComponent();
        }
    }
}
