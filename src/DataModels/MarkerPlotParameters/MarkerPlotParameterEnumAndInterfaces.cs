/*
 * Marker-plot enums for bundle codes, border, marker location, match marks, piece location, pieces
 * to plot and splice location, each numbered from 0 in declaration order.
 */
namespace Talnonex.AccuMark.DataModels.MarkerPlotParameters {
  public enum MarkerPlotParameterBundleCodes {
    Numeric,
    Alphanumeric
  }

  public enum MarkerPlotParameterMarkerBorder {
    None,
    Bottom,
    All
  }

  /// <summary>
  /// Fifteen members, from None = 0 through BothEndOut = 14.
  /// </summary>
  public enum MarkerPlotParameterMarkerLocation {
    None,
    BottomLeftIn,
    BottomLeftOut,
    BottomRightIn,
    BottomRightOut,
    TopLeftIn,
    TopLeftOut,
    TopRightIn,
    TopRightOut,
    EndLeftIn,
    EndLeftOut,
    EndRightIn,
    EndRightOut,
    BothEndIn,
    BothEndOut
  }

  public enum MarkerPlotParameterMatchMarks {
    None,
    Both,
    Plaid,
    Stripe,
    BottomLeft,
    BothFull,
    PlaidFull,
    StripeFull
  }

  public enum MarkerPlotParameterPieceLocation {
    None,
    Center,
    Grain
  }

  public enum MarkerPlotParameterPlotPieces {
    All,
    First,
    Window,
    Blocks
  }

  /// <summary>
  /// Values 0 to 5 line up by position with MarkerSpliceDisplay; for example, TopIn and
  /// SPLICES_TOP_IN are both 3.
  /// </summary>
  public enum MarkerPlotParameterSpliceLocation {
    None,
    BottomIn,
    BottomOut,
    TopIn,
    TopOut,
    Inside
  }
}
