/*
 * Lets the user pick one existing file for a path text box, with the choices narrowed by the
 * configured pattern. The browse handler opens a file dialog seeded with the current text and with
 * FilePattern as its filter. When the user accepts, it writes the chosen path back and pushes it
 * to the bound source.
 */
using System.Windows;
using System.Windows.Controls;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core.Attributes;
using Microsoft.Win32;

namespace TALVEREL.Apps.Clients.ConfigurationUtility.Controls
{
    /// <summary>
    /// Interaction logic for FileBrowse.xaml
    /// </summary>
    [ControlName("FileBrowse")]
    public partial class FileBrowse : PPControl
    {
        #region Private Fields

        private string m_pattern;

        #endregion

        #region Private Methods

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.FileName = this.txtPath.Text;
            // FilePattern is passed as it stands, so it must use the dialog's filter format of
            // description and pattern pairs split by bars, such as Text files|*.txt.
            ofd.Filter = this.FilePattern;
            ofd.Multiselect = false;
            ofd.Title = "Please select a file";
            // ShowDialog returns a nullable bool, and a null result is treated like a cancel.
            if (ofd.ShowDialog() ?? false)
            {
                this.txtPath.Text = ofd.FileName;
                this.txtPath.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }
        }

        #endregion

        #region Public properties

        [ConfigAttribute("pattern", Required = false)]
        public string FilePattern
        {
            get { return this.m_pattern; }
            set { this.m_pattern = value; }
        }

        #endregion

        public FileBrowse()
        {
            InitializeComponent();
        }
    }
}
