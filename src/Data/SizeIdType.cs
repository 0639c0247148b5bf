using System.Xml.Serialization;
namespace Talnonex.AccuMark.Data
{
/// <summary>
/// Defines the numeric or alpha types for size labels.
/// </summary>
public enum SizeIdType
{
    /// <summary>
    /// The type has not been determined.
    /// </summary>
    Unknown,

    /// <summary>
    /// Size is a number.
    /// </summary>
    Numeric,

    /// <summary>
    /// Size is not a number and is one to three letters long.
    /// </summary>
    Alpha,

    /// <summary>
    /// Size is not a number and is four or more letters long.
    /// </summary>
    LongAlpha
}
}
