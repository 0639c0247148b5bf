/*
 * Curve enums for derived curve kind, hide status and mirror status, each numbered from 0.
 */
namespace Talnonex.AccuMark.DataModels.Pieces.Curves {
  public enum DerivedCurveType {
    AccuMark,
    Assyst,
    Bezier,
    Circular,
    Transformed,
    BSpline
  }

  public enum LineHideStatus {
    Visible,
    Hidden
  }

  public enum LineMirrorStatus {
    Unmirrored,
    Mirrored,
    MirrorLine
  }
}
