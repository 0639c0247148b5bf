using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Models
{
    /// <summary>
    /// A default option inside of a model
    /// </summary>
    public class ModelDefaultOption
    {
        /// <summary>
        /// An empty constructor
        /// </summary>
        public ModelDefaultOption()
        {
        }

        /// <summary>
        /// The name of the default option
        /// </summary>
        [XmlAttribute]
        public string OptionName { get; set; }
    }
}
