using System.Xml.Serialization;
namespace Talnonex.AccuMark.Data
{
/// <summary>
/// Defines the point option attribute flags
/// </summary>
public enum PointOption
{
    /// <summary>
    /// Members run 0, 1, 2 and so on, not powers of two, so OR-ing them gives another member:
    /// AlternateStart 1 | LiftAndPlunge 2 is Stack 3.
    /// </summary>
    Unknown,
    AlternateStart,
    LiftAndPlunge,
    Stack,
    Facing,
    FixedNext,
    FixedPrevious,
    AverageRule,
    BlockBuffer,
    Entry,
    NoSmoothing,
    ForceSmoothing,
    Transition,
    BlockBufferEnd,
    Corner,
    CornerNotch,
    MadeToMeasurePaste,
    FirstDartPoint,
    LastDartPoint,
    DartTipPoint,
    FoldFirstDartPoint,
    FoldLastDartPoint,

    /// <summary>
    /// Point does not have a PDS text definition..
    /// </summary>
    PdsTextDefaultSize,

    /// <summary>
    /// Indicates the point is the start of a notch.
    /// </summary>
    DartNotch
}
}
