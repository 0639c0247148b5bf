using System.Xml.Serialization;
namespace Talnonex.AccuMark.Data
{
/// <summary>
/// Defines the point type attribute flags
/// </summary>
public enum PointType
{
    /// <summary>
    /// Values are sequential, not bits, so Grade 1 OR NonGrade 2 gives Closure 3.
    /// </summary>
    Unknown,
    Grade,
    NonGrade,
    Closure,

    /// <summary>
    /// A smooth point.  Smooth typically requires a minimum of three points.
    /// </summary>
    Smooth,
    FoldGrade,
    FoldNonGrade,
    Mark,
    Intersection,

    /// <summary>
    /// Indicates a low resolution, unlabeled point.  This type is temporary and must be removed before gradation.
    /// </summary>
    TemporaryNotch,  
}
}
