/*
 * Corner enums: line flags with explicit values 0 to 4, and derived corner kinds.
 */
namespace Talnonex.AccuMark.DataModels.Pieces.Corners {
  public enum CornerLineFlag { Neither = 0, Preceding = 1, Following = 2, CounterClockwise = 3, Clockwise = 4 }

  /// <summary>
  /// The explicit values leave gaps, so 2, 8, 9, 12, 17 and 23 to 99 have no name. Implicit members
  /// continue from the last explicit one; for example, Frame = 11.
  /// </summary>
  public enum DerivedCornerType {
    Regular,
    Slant,
    Mitered = 3,
    StepBisector,
    StepOrthogonal,
    Turnback,
    Perpendicular,
    Mirror = 10,
    Frame,
    MatchSquare = 13,
    Tab,
    NubExtended,
    DoubleMiter,
    MatchSeam = 18,                  
    Manual,
    StepSlant,
    Envelope,
    Void,
    CurvedIntersection = 100
  }
}
