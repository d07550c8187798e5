/*
 * Lets the user pick a folder for a path text box and passes the AppendFile setting on to the
 * converter that shapes that box's bound text. The constructor finds the converter on txtPath's
 * Text binding and binds its AppendFileProperty one-way to AppendFile, so each later change to
 * AppendFile, announced through PropertyChanged, reaches the converter. The browse handler writes
 * the chosen folder into txtPath and pushes it to the binding source at once.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core.Attributes;
using System.ComponentModel;

namespace TALVEREL.Apps.Clients.ConfigurationUtility.Controls
{
    /// <summary>
    /// Interaction logic for DirectoryBrowse.xaml
    /// </summary>
    [ControlName("DirectoryBrowse")]
    public partial class DirectoryBrowse : PPControl, INotifyPropertyChanged
    {
        private string m_appendFile;

        public DirectoryBrowse()
        {   
            InitializeComponent();
            // The link is made only when the markup's Text binding on txtPath uses a
            // PrepareFilePathConverter; with any other converter, or none, this step is skipped.
            PrepareFilePathConverter converter = BindingOperations.GetBinding(this.txtPath, TextBox.TextProperty).Converter as PrepareFilePathConverter;
            if (converter != null)
            {
                Binding binding = new Binding("AppendFile");
                binding.Source = this;
                binding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(converter, PrepareFilePathConverter.AppendFileProperty, binding);
            }
        }

        [ConfigAttribute("appendFile", Required = false)]
        public string AppendFile
        {
            get { return this.m_appendFile; }
            set { this.m_appendFile = value; OnPropertyChanged("AppendFile"); }
        }
        
        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            fbd.Description = "Please choose a folder";
            fbd.SelectedPath = this.txtPath.Text;
            fbd.ShowNewFolderButton = true;
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtPath.Text = fbd.SelectedPath;
                // Setting Text from code does not reach the source by itself under the TextBox
                // default lost-focus trigger, so UpdateSource writes the folder through right
                // away.
                this.txtPath.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }
        }

        #region Notify Property Changed

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string property)
        {
            // Copying the handler first means a subscriber leaving between the null check and the
            // call cannot cause a call on null.
            PropertyChangedEventHandler temp = PropertyChanged;
            if (temp != null)
                temp(this, new PropertyChangedEventArgs(property));
        }

        #endregion

    }
}
