/*
 * Serializable table of notch definitions; Marker's constructor builds one from its notation, and
 * both constructors here leave Notches as an empty list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.NotchParameters
{
    public class NotchParameter : TalnonexData
    {
        /// <summary>
        /// Chains with Notation.Unspecified.
        /// </summary>
        public NotchParameter()
            : this(Notation.Unspecified)
        {
        }

        public NotchParameter(Notation notation)
        {
            Notches = new List<NotchParameterNotch>();
        }

        /// <summary>
        /// The notches
        /// </summary>
        [XmlElement]
        public List<NotchParameterNotch> Notches { get; set; }
    }
}
