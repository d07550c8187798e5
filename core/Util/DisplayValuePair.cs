using TALVEREL.Apps.Clients.ConfigurationUtility.Core.Attributes;

namespace TALVEREL.Apps.Clients.ConfigurationUtility.Core.Util
{
    /// <summary>
    /// One configured option: the text shown to the user and the value stored in the answer.
    /// </summary>
    public class DisplayValuePair : Element
    {
        /// <summary>
        /// Gets or sets the text shown to the user.
        /// </summary>
        [ConfigAttribute("display", Required = true)]
        public string Display { get; set; }

        /// <summary>
        /// Gets or sets the value stored in the answer.
        /// </summary>
        [ConfigAttribute("value", Required = true)]
        public string Value { get; set; }
    }
}
