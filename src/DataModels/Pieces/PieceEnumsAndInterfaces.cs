/*
 * Piece enums, in which PieceType holds only Regular (0) and FollowOn (1).
 */
namespace Talnonex.AccuMark.DataModels.Pieces {
  public enum PieceMirrorStatus {
    NonMirrored,
    Folded,
    Open
  }

  public enum PieceType {
    Regular,
    FollowOn
  }
}
