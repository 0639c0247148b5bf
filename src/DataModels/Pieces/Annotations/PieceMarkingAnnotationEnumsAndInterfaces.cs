/*
 * One enum for annotation size source: System is 0, Default is 1 and UserSpecified is 2.
 */
namespace Talnonex.AccuMark.DataModels.Pieces.Annotations {
  public enum UserAnnotationSizeType {
    System,
    Default,
    UserSpecified
  }
}
