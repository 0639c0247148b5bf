/*
 * Names cutter tool types with fixed values; None is the 0 default.
 */
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.CutterEnvironments
{
    /// <summary>
    /// Specifies tool types.
    /// </summary>
    public enum CutterEnvironmentTool
    {
        None = 0,
        Drill1 = 1,
        Drill2 = 2,

        /// <summary>
        /// XmlSerializer writes and reads this member as OpStop instead of its name.
        /// </summary>
        [XmlEnum("OpStop")]
        OperationalStop = 3,
        Knife = 4,
        Labeler = 5,
        Pen = 6
    }
}
