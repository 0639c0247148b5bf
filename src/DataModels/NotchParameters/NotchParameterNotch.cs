using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.NotchParameters
{
    /// <summary>
    /// There is no constructor, so Depth and both widths start at 0.0, Shape at its enum default
    /// and Comment at null.
    /// </summary>
    public class NotchParameterNotch
    {
        /// <summary>
        /// The shape of the notch
        /// </summary>
        [XmlAttribute]
        public NotchParameterShape Shape { get; set; }

        /// <summary>
        /// The depth of the notch
        /// </summary>
        [XmlAttribute]
        public double Depth { get; set; }

        /// <summary>
        /// The width of the notch along the perimeter
        /// </summary>
        [XmlAttribute]
        public double PerimeterWidth { get; set; }

        /// <summary>
        /// The width of the notch along the inside of the piece
        /// </summary>
        [XmlAttribute]
        public double InsideWidth { get; set; }

        /// <summary>
        /// A comment for the notch
        /// </summary>
        [XmlAttribute]
        public string Comment { get; set; }
    }
}
