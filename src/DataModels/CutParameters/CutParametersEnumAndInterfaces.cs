/*
 * Cut-parameter enums for bundle codes, cutter type, output file format and slowdown, each
 * counting from 0 in declaration order.
 */
namespace Talnonex.AccuMark.DataModels.CutParameters {
  public enum CutParameterBundleType {
      Numeric,
      Alphanumeric
  }

  public enum CutParameterCutterType {
    Static,
    VariableBite,
    FixedBite
  }

  public enum CutParameterFileFormat {
    NC,
    NCPlus,
    ASTM,
    Job,
    Endeavor
  }

  public enum CutParameterSlowdown {
    Ignore,
    CutterDefined,
    Percentage
  }
}
