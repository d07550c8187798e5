using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core.Attributes;

namespace TALVEREL.Apps.Clients.ConfigurationUtility.Core
{
    /// <summary>
    /// The base of every control that answers one configuration question through its <see cref="Answer"/>.
    /// </summary>
    public class PPControl : UserControl
    {
        /// <summary>
        /// Identifies the <see cref="Answer"/> dependency property, which binds two-way by default.
        /// </summary>
        public static readonly DependencyProperty AnswerProperty = DependencyProperty.Register("Answer", typeof(string), typeof(PPControl),
            new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Gets or sets the answer to the control's question. It holds an empty string until it is set.
        /// </summary>
        public string Answer
        {
            get { return (string)GetValue(AnswerProperty); }
            set { SetValue(AnswerProperty, value); }
        }

        /// <summary>
        /// Creates the control of the assembly whose [ControlName] is the element's name, configures it
        /// from the element and initializes it.
        /// </summary>
        /// <param name="element">The XML element that describes the control.</param>
        /// <param name="assembly">The assembly that holds the controls.</param>
        /// <returns>The configured and initialized control.</returns>
        /// <exception cref="FormatException">No control has the element's name, or a required attribute is absent.</exception>
        public static PPControl Create(XElement element, Assembly assembly)
        {
            string name = element.Name.LocalName;
            Type type = assembly.GetTypes().FirstOrDefault(t => typeof(PPControl).IsAssignableFrom(t)
                && t.GetCustomAttribute<ControlNameAttribute>(false)?.Name == name);
            if (type == null)
                throw new FormatException(String.Format("No control is named '{0}'.", name));

            PPControl control = (PPControl)Activator.CreateInstance(type);
            ConfigReader.Configure(control, element);
            control.Initialize();
            return control;
        }

        /// <summary>
        /// Builds what the control shows from its configuration, once that has been read.
        /// </summary>
        protected virtual void Initialize()
        {
        }
    }
}
