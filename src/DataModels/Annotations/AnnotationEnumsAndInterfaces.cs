/*
 * One enum of annotation category groups, numbered 0 for Default through 5 for Bumpline.
 */
namespace Talnonex.AccuMark.DataModels.Annotations {
  public enum AnnotationEntryCategoryGroup { Default, Marker, Label, Piece, Construct, Bumpline }
}
