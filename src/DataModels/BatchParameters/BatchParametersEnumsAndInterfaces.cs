/*
 * Enums for batch runs, covering AccuNest and AutoMark options, marking method and plot type, plus
 * an interface for objects that carry an ExtensionDataStore.
 */
namespace Talnonex.AccuMark.DataModels.BatchParameters {
  public enum BatchParameterAccuNestMode {
    Draft,
    Full
  }

  public enum BatchParameterAccuNestPartialType {
    Finish,
    Restart
  }

  public enum BatchParameterAccuNestRestartType {
    UnplaceAll,
    ReturnAll
  }

  public enum BatchParameterAccuNestTimeUnits {
    Minutes,
    Hours,
    SecPerPiece,
    MinPerPiece
  }

  /// <summary>
  /// Same names and values as BatchParameterAccuNestPartialType, yet a separate type, so moving a
  /// value between them needs a cast.
  /// </summary>
  public enum BatchParameterAutoMarkPartialType {
    Finish,
    Restart
  }

  public enum BatchParameterAutoMarkPieceOptions {
    Apply,
    Ignore,
    AsOrdered
  }

  public enum BatchParameterAutoMarkPlacementStrategy {
    Length,
    Area
  }

  public enum BatchParameterMarkingMethod {
    None,
    Manual,
    LayRule,
    AutoMark,
    AccuNest
  }

  public enum BatchParameterPlotType {
    Generic,
    HPGL,
    DXF
  }

  public interface IExtensibleObject {
    ExtensionDataStore ExtensionData { get; set; }
  }
}
