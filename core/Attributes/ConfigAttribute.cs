using System;

namespace TALVEREL.Apps.Clients.ConfigurationUtility.Core.Attributes
{
    /// <summary>
    /// Marks a string property that is set from an attribute of the configuration element.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ConfigAttribute : Attribute
    {
        /// <summary>
        /// Marks a property with the name of the configuration attribute it is read from.
        /// </summary>
        /// <param name="name">The attribute's name.</param>
        public ConfigAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Gets the name of the configuration attribute.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets or sets whether the configuration element must have the attribute.
        /// </summary>
        public bool Required { get; set; }
    }
}
