/*
 * Tests ConfigReader.Configure on a small private options class with one optional attribute that
 * has an initial value and one list of DisplayValuePair items. They check overwriting and keeping
 * that value, which children fill the list and in what order, and failure on a missing required
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core.Attributes;
using TALVEREL.Apps.Clients.ConfigurationUtility.Core.Util;
using Xunit;

namespace TALVEREL.Apps.Clients.ConfigurationUtility.Core.Tests
{
    public class ConfigReaderTests
    {
        /// <summary>
        /// Carries a delimiter and a list of options as PPCheckBox does.
        /// </summary>
        private class Options
        {
            [ConfigAttribute("delimiter", Required = false)]
            public string Delimiter { get; set; } = ",";

            [ConfigElementArray("check")]
            public List<DisplayValuePair> CheckValues { get; set; }
        }

        [Fact]
        public void ReadsTheAttributesAndTheNamedChildrenInDocumentOrder()
        {
            Options options = new Options();

            ConfigReader.Configure(options, XElement.Parse(
                "<CheckBox delimiter=';'><check display='Alpha' value='a' /><rad display='X' value='x' /><check display='Beta' value='b' /></CheckBox>"));

            Assert.Equal(";", options.Delimiter);
            // The rad child is skipped because only elements named check fill the list, kept in
            // document order.
            Assert.Equal(new[] { "Alpha=a", "Beta=b" }, options.CheckValues.Select(c => c.Display + "=" + c.Value));
        }

        [Fact]
        public void KeepsAnAbsentOptionalAttributeAndGivesAnEmptyList()
        {
            Options options = new Options();

            ConfigReader.Configure(options, new XElement("CheckBox"));

            Assert.Equal(",", options.Delimiter);
            // Configure always sets a new list, so with no check children it is empty rather than
            // null.
            Assert.Empty(options.CheckValues);
        }

        [Fact]
        public void FailsOnAMissingRequiredAttributeNamingItAndItsElement()
        {
            // The exception comes from the recursive Configure of the check child, which lacks its
            // required value attribute.
            FormatException error = Assert.Throws<FormatException>(() => ConfigReader.Configure(new Options(),
                XElement.Parse("<CheckBox><check display='Alpha' /></CheckBox>")));

            Assert.Contains("'value'", error.Message);
            Assert.Contains("'check'", error.Message);
        }
    }
}
