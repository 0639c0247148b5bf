/*
 * Matching-rule enums for axis match, match target and piece-to-fabric location, each numbered
 * from 0.
 */
namespace Talnonex.AccuMark.DataModels.Matchings {
  public enum MatchingRuleAxisMatchType {
    Relative,
    None,
    Same,
    Symmetric,
    SymmetricCentered
  }

  public enum MatchingRuleMatchType {
    Piece,
    Fabric
  }

  public enum PieceToFabricMatchingLocation {
    None,
    Bottom,
    AnyPlaid,
    Top,
    Center
  }
}
