using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Models
{
    /// <summary>
    /// An option inside of a model
    /// </summary>
    public class ModelOption : ModelDefaultOption
    {
        /// <summary>
        /// A constructor
        /// </summary>
        public ModelOption()
        {
            // Entries starts empty and is separate from Model.Entries. OptionName comes from
            // ModelDefaultOption and sits alongside Name.
            Entries = new List<ModelEntry>();
        }

        /// <summary>
        /// The entries associated with this option
        /// </summary>
        [XmlElement]
        public List<ModelEntry> Entries { get; set; }

        /// <summary>
        /// The name of this option
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }
    }
}
