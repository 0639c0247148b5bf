using System.Xml.Serialization;
namespace Talnonex.AccuMark.Data
{
/// <summary>
/// Defines the various tool types
/// </summary>
public enum ToolType
{
    /// <summary>
    /// Pen is 0, the value of a field that is never set.
    /// </summary>
    Pen,
    Knife,
    DryHaul,
    Drill,
}
}
