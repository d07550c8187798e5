using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;
using TALVEREL.Apps.Clients.ConfigurationUtility.Controls;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core;

namespace TALVEREL.Apps.Clients.ConfigurationUtility
{
    /// <summary>
    /// Shows the controls of a configuration file in one window, and prints their answers when it closes.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Creates the control of each child element of the file's root, stacked in one window.
        /// </summary>
        /// <param name="args">The configuration file's path; without it, Configuration.xml beside the program.</param>
        [STAThread]
        public static void Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuration.xml");
            StackPanel panel = new StackPanel { Margin = new Thickness(8) };
            foreach (XElement element in XDocument.Load(path).Root.Elements())
            {
                PPControl control = PPControl.Create(element, typeof(PPTextBox).Assembly);
                control.Tag = element.Name.LocalName;
                control.Margin = new Thickness(0, 0, 0, 8);
                panel.Children.Add(control);
            }

            Window window = new Window { Title = "Configuration", Width = 400, SizeToContent = SizeToContent.Height, Content = panel };
            // A text box writes Answer when it loses focus, so focus leaves it before the window closes.
            window.Closing += delegate { FocusManager.SetFocusedElement(window, null); };
            new Application().Run(window);

            foreach (PPControl control in panel.Children)
                Console.WriteLine("{0}: {1}", control.Tag, control.Answer);
        }
    }
}
