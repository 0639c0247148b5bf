using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Models
{
    /// <summary>
    /// Used both for each FabricType list entry and for the single BlankFabric. Code and Comment
    /// stay null until set.
    /// </summary>
    public class ModelFabric
    {
        /// <summary>
        /// The fabric code of the entry.
        /// </summary>
        [XmlAttribute]
        public string Code { get; set; }

        /// <summary>
        /// The fabric comment of the entry.
        /// </summary>
        [XmlAttribute]
        public string Comment { get; set; }
    }
}
