using System;

namespace TALVEREL.Apps.Clients.ConfigurationUtility.Core.Attributes
{
    /// <summary>
    /// Marks a List&lt;T&gt; property that is filled with one T for each child element of a name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ConfigElementArrayAttribute : Attribute
    {
        /// <summary>
        /// Marks a list property with the name of the child elements it is read from.
        /// </summary>
        /// <param name="name">The child elements' name.</param>
        public ConfigElementArrayAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Gets the name of the child elements.
        /// </summary>
        public string Name { get; }
    }
}
