/*
 * Lay-limit enums for bundling, category group, fabric spread, flip code and units, all numbered
 * implicitly from 0.
 */
namespace Talnonex.AccuMark.DataModels.LayLimits {
  public enum LayLimitBundling {
    AllBundleSameDirection,
    AlternateBundleAlternateDirection,
    SameSizeSameDirection
  }

  public enum LayLimitCategoryGroup {
    Default,
    UserSpecified
  }

  public enum LayLimitFabricSpread {
    SinglePly,
    FaceToFace,
    BookFold,
    Tubular
  }

  /// <summary>
  /// Twelve codes, from Original = 0 up to Rotate45ClockwiseFlipX = 11. Each member's position is
  /// its numeric value, so inserting a member shifts every later code.
  /// </summary>
  public enum LayLimitFlipCode {
    Original,
    Rotate180,
    FlipX,
    FlipY,
    Rotate90CounterclockwiseFlipX,
    Rotate90Counterclockwise,
    Rotate90Clockwise,
    Rotate90ClockwiseFlipX,
    Rotate45CounterclockwiseFlipX,
    Rotate45Counterclockwise,
    Rotate45Clockwise,
    Rotate45ClockwiseFlipX
  }

  public enum LayLimitUnits {
    Distance,
    Angular
  }
}
