using System;

namespace TALVEREL.Apps.Clients.ConfigurationUtility.Core.Attributes
{
    /// <summary>
    /// Names the configuration element that describes a control, for example "CheckBox".
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ControlNameAttribute : Attribute
    {
        /// <summary>
        /// Marks a control class with the name of its configuration element.
        /// </summary>
        /// <param name="name">The element's name.</param>
        public ControlNameAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Gets the name of the configuration element.
        /// </summary>
        public string Name { get; }
    }
}
