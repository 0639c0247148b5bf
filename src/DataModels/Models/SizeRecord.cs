using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Models
{
    /// <summary>
    /// A size record
    /// </summary>
    public class SizeRecord
    {
        /// <summary>
        /// The name of the size
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// The break flag of the size
        /// </summary>
        [XmlAttribute]
        public char BreakFlag { get; set; }
    }
}
