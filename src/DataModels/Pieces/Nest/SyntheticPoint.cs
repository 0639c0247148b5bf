/*
 * Names the kinds of point used in nesting, from plain and intersection points to key, notch,
 * temporary, corner and control points.
 */
namespace Talnonex.AccuMark.DataModels.Pieces.Nest
{
    public enum SyntheticPoint
    {
        /// <summary>
        /// Values are implicit, so Original is 0 and the default; inserting or reordering members
        /// shifts every later value.
        /// </summary>
        Original,
        Intersection,
        NewPoint,
        Smooth,
        KeySmooth,
        KeyStraight,
        KeyForceSmooth,
        KeyForceStraight,
        MMCurvePoint,
        MMTurnPoint,
        PointToMove,
        TangentNotch,
        IgnoreNotch,
        IntersectionNotch,
        WptListNotch,
        DeletedPoint,
        TempLineExtension,
        TempNotch,
        TempPointWithId,
        GeneratedCornerPoint,
        CornerPoint1,
        ControlPoint,
    }
}
