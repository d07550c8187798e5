using System;
using System.Collections;
using System.Reflection;
using System.Xml.Linq;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core.Attributes;

namespace TALVEREL.Apps.Clients.ConfigurationUtility.Core
{
    /// <summary>
    /// Sets the configuration properties of a control or an <see cref="Element"/> from its XML element.
    /// </summary>
    public static class ConfigReader
    {
        /// <summary>
        /// Sets each [ConfigAttribute] property of the target from the element's attribute of that name,
        /// leaving it as it is where the attribute is absent, and each [ConfigElementArray] list to a new
        /// list with one configured item for each child element of that name, in document order.
        /// </summary>
        /// <param name="target">The control or element to configure.</param>
        /// <param name="element">The XML element that describes it.</param>
        /// <exception cref="FormatException">A required attribute is absent.</exception>
        public static void Configure(object target, XElement element)
        {
            foreach (PropertyInfo property in target.GetType().GetProperties())
            {
                ConfigAttribute config = property.GetCustomAttribute<ConfigAttribute>();
                if (config != null)
                {
                    XAttribute attribute = element.Attribute(config.Name);
                    if (attribute != null)
                        property.SetValue(target, attribute.Value);
                    else if (config.Required)
                        throw new FormatException(String.Format("The element '{0}' has no attribute '{1}', which it requires.", element.Name, config.Name));
                }

                ConfigElementArrayAttribute array = property.GetCustomAttribute<ConfigElementArrayAttribute>();
                if (array != null)
                {
                    IList list = (IList)Activator.CreateInstance(property.PropertyType);
                    Type itemType = property.PropertyType.GetGenericArguments()[0];
                    foreach (XElement child in element.Elements(array.Name))
                    {
                        object item = Activator.CreateInstance(itemType);
                        Configure(item, child);
                        list.Add(item);
                    }
                    property.SetValue(target, list);
                }
            }
        }
    }
}
