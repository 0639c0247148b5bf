/*
 * Grade-table enums for rule kind and size-ID form, each starting at 0.
 */
namespace Talnonex.AccuMark.DataModels.GradeTables {
  public enum GradeTableRuleType {
    Delta,
    Perpendicular,
    Tangent
  }

  public enum GradeTableSizeIdType {
    Numeric,
    Alphanumeric
  }
}
