using System.Configuration;

namespace Talnonex.AccuMark.Configuration
{
    /// <summary>
    /// Configuration element that creates a simple key/value pair container.
    /// </summary>
    public class CustomConfigurationElement : ConfigurationElement, IConfigurationElementInfo
    {
        /// <summary>
        /// The name attribute of this element.
        /// </summary>
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public string Name
        {
            // Name is the key that the generic collection reads through GetElementKey, so set it
            // before adding the element. A missing name or value attribute fails when the
            // configuration loads.
            get { return (string) this["name"]; }
            set { this["name"] = value; }
        }

        /// <summary>
        /// The value attribute of this element.
        /// </summary>
        [ConfigurationProperty("value", IsRequired = true)]
        public string Value
        {
            get { return (string) this["value"]; }
            set { this["value"] = value; }
        }
    }
}
