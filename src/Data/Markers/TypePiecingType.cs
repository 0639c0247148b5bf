using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Markers
{
    /// <summary>
    /// Specifies the type of piecing to be used.
    /// </summary>
    public enum TypePiecingType
    {
        /// <summary>
        /// Unknown is -1, so Fixed becomes 0 and None 1. A field that is never set therefore reads
        /// Fixed, not Unknown.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Use this type of piecing when the user has selected one or more points 
        /// prior to the command and then selecting the two boundaries.
        /// </summary>
        Fixed,

        /// <summary>
        /// Use this type of piecing when the user does not select any points 
        /// prior to the command. (Uses piecing table to force cutlines and/or break lines
        /// on the two pieces to match up).
        /// </summary>
        None
    }
}
