/*
 * Collects the enums of the Data layer, grouped by namespace: model shrink/stretch measures, notch
 * shapes, order settings, piece-plot settings, piece types, three bit-flag sets for plot data and
 * user-environment choices. The types carry no logic and only name integer values. A member
 * without an explicit value takes the previous value plus one, starting at 0, so inserting or
 * reordering members changes the numbers behind existing names.
 */
namespace Talnonex.AccuMark.Data.Models {
	using System;

  public enum ModelShrinkStretchMeasure {
    Percentage,
    Linear
  }
}

namespace Talnonex.AccuMark.Data.NotchEnvironments {
  using System;

  public enum NotchShape {
    None,
    Slit,
    T,
    V,
    Castle,
    LeftCheck,
    RightCheck,
    U
  }
}

namespace Talnonex.AccuMark.Data.Orders {
  using System;

  public enum EntryDirection {
    None,
    Left,
    Right
  }

  public enum MasterType {
    None,
    HalfPiece,
    Cutdown
  }

  public enum MatchingType {
    Standard,
    FiveStars
  }

  public enum ShrinkStretchUsageType {
    Order,
    Model
  }
}

namespace Talnonex.AccuMark.Data.PiecePlotEnvironments {
  using System;

  public enum PiecePlotEnvironmentPieceAnnotation {
    Center,
    Grain
  }

  public enum PiecePlotEnvironmentPlotSizes {
    Single,
    Nest
  }

  public enum PiecePlotEnvironmentTitleBlockLocation {
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight
  }

  public enum PiecePlotEnvironmentTool {
    Knife,
    Pen,
  }
}

namespace Talnonex.AccuMark.Data.Pieces {
  public enum PieceType {
    Regular,
    FollowOn,
    Mirror,
    Large,
    Draft
  }
}

namespace Talnonex.AccuMark.Data.Plots {
  using System;

  /// <summary>
  /// Bit flags meant to be combined with |. No member is 0, so an empty set has no name. Rotated
  /// holds the lowest bit even though it is listed fourth. Example: Rotated | Border = 0x41.
  /// </summary>
  [Flags]
  public enum PlotAnnotationFlagTypes {
    NotUsed2 = 0x2,
    NotUsed4 = 0x4,
    NotUsed8 = 0x8,
    Rotated = 0x1,
    CharacterSize = 0x10,
    Symbol = 0x20,
    Border = 0x40,
    BaseSize = 0x80,
    CharacterSet = 0x100,
    Stroked = 0x200
  }

  [Flags]
  public enum PlotPointFlagTypes {
    None = 0x0,
    OriginalNotchPoint = 0x1,
    ExpandedNotchPoint = 0x2,
    LiftAndPlunge = 0x4
  }

  /// <summary>
  /// As with the annotation flags, no member is 0. Perimeter | NoPlot gives 0x11.
  /// </summary>
  [Flags]
  public enum PlotSegmentFlagTypes {
    Perimeter = 0x1,
    BaseSize = 0x2,
    BreakSize = 0x4,
    IntermediateSize = 0x8,
    NoPlot = 0x10,
    NoSymbol = 0x20
  }
}

namespace Talnonex.AccuMark.Data.UserEnvironments {
  using System;

  [Serializable]
  public enum UserEnvironmentAlteration {
    Nested,
    Cumulative
  }

  [Serializable]
  public enum UserEnvironmentBundle {
    Marker,
    Model
  }

  [Serializable]
  public enum UserEnvironmentGradeMethod {
    Cumulative,
    Incremental,
    SmallToLarge
  }

  [Serializable]
  public enum UserEnvironmentLayRule {
    None,
    Force,
    Search
  }

  [Serializable]
  public enum UserEnvironmentOverwrite {
    Yes,
    No,
    Prompt
  }
}
