/*
 * Reads a configuration section with an optional name attribute and a values child collection of T
 * elements, so one generic section can hold typed key/value entries loaded by the configuration
 * system.
 */
using System.Configuration;

namespace Talnonex.AccuMark.Configuration
{
    public class CustomConfigurationSection<T> : ConfigurationSection where T : ConfigurationElement, IConfigurationElementInfo, new()
    {

        public CustomConfigurationSection() { }

        /// <summary>
        /// Name for this section
        /// </summary>
        [ConfigurationProperty("name", IsRequired = false, IsKey = false)]
        public string Name
        {
            get { return (string)this["name"]; }
            set { this["name"] = value; }
        }


        /// <summary>
        /// The elements of this collection are keyed by their Name attribute.
        /// </summary>
        [ConfigurationProperty("values", IsDefaultCollection = false)]
        public CustomConfigurationElementCollection<T> Values
        {
            get { return (CustomConfigurationElementCollection<T>)this["values"]; }
        }
    }
}
