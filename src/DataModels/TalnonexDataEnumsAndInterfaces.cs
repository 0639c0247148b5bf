/*
 * Shared enums and interfaces for AccuMark data. ITalnonexData holds a description, a database
 * version and a comment list. ITalnonexEntityItem exposes one of these as Model, alongside a
 * storage path and a data type. The enums name units, grade-rule sources, lay-rule kinds, line
 * types, notation, tools, plot point lists, and point options and types.
 */
namespace Talnonex.AccuMark.DataModels {
  using Orders;

  public enum AmountUnits {
    Distance,
    Percentage
  }

  public enum GradeRuleSourceType {
    RuleTable,
    CopyPiece,
    Digitizer
  }

  public interface ITalnonexData {
    string Description { get; set; }
    int DbVersion { get; set; }
    System.Collections.Generic.List<string> Comments { get; set; }
  }

  public interface ITalnonexDataNamedElement {
    string Name { get; set; }
  }

  public interface ITalnonexDataOrderedElement {
    int Id { get; set; }
  }

  public interface ITalnonexDataSparseElement {
  }

  /// <summary>
  /// Combines the common data and routines interfaces. An implementer therefore also supplies Name,
  /// StorageArea, History and the save and update calls.
  /// </summary>
  public interface ITalnonexEntityItem : ITalnonexEntityItemCommonRoutines, ITalnonexEntityItemCommonData {
    ITalnonexData Model { get; set; }
    string StorageAreaPath { get; set; }
    AccuMarkDataType DataType { get; set; }
  }

  public interface ITalnonexEntityItemCommonData {
    string Name { get; set; }
    StorageArea StorageArea { get; set; }
    IAccuMarkHistory History { get; set; }
  }

  public interface ITalnonexEntityItemCommonRoutines {
    void Save(string comment = "");
    void SaveAs(Path location, string itemName, string comment = "");
    void UpdateFromModel();
    void UpdateFromExternalModel(ITalnonexData externalModel);
    /// <summary>
    /// Takes a nullable int, so null is a legal argument; what it then does is left to the
    /// implementer.
    /// </summary>
    void SetCorrectDbVersion(int? DbVersion);
  }

  public enum LayRuleType {
    Search,
    Force,
    CopyMarker,
    Slide,
    Category
  }

  /// <summary>
  /// NoPlot is set to -1, so the rest run from PlotNoPlot = 0 to PlotDotted3 = 3.
  /// </summary>
  public enum LineType {
    NoPlot = -1,
    PlotNoPlot,
    PlotSolid,
    PlotDashed,
    PlotDotted3
  }

  public enum Notation {
    Unspecified,
    Centimeters,
    Inches
  }

  public enum OnOff {
    On,
    Off
  }

  public enum ParameterTool {
    None,
    Drill1,
    Drill2,
    OperationalStop,
    Knife,
    Labeler,
    Pen,
    Drill3,
    Drill4,
    DrillWithDiameter,
    Light
  }

  /// <summary>
  /// Position n matches bit 1 &lt;&lt; n of PlotSegmentFlagTypes; for example, Break is 2 and
  /// BreakSize is 0x4.
  /// </summary>
  public enum PlotPointListType {
    Perimeter,
    Base,
    Break,
    Intermediate,
    NoPlot,
    NoSymbol,
  }

  public enum PointOption {
    Unknown = 0,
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
    PdsTextDefaultSize,
    DartNotch,
    /// <summary>
    /// Jumps to 27, leaving 24 to 26 unnamed. CuttingSlowEnd follows at 28, and MarkPoint is 56.
    /// </summary>
    CuttingSlow = 27,
    CuttingSlowEnd, 
    MarkPoint = 56
  }

  /// <summary>
  /// Unknown takes 0, so each other member is one above its MarkerPointType counterpart; for
  /// example, Grade is 1 and GRADE_POINT is 0.
  /// </summary>
  public enum PointType {
    Unknown,
    Grade,
    NonGrade,
    Closure,
    Smooth,
    FoldGrade,
    FoldNonGrade,                    
    Mark,
    Intersection,
    TemporaryNotch
  }

  public enum StyleSelectType {
    Model,
    Marker
  }
}
