/*
 * Order enums with the same names and values as EntryDirection, MasterType and
 * ShrinkStretchUsageType in Data.Orders.
 */
namespace Talnonex.AccuMark.DataModels.Orders {
  public enum OrderEntryDirection {
    None,
    Left,
    Right
  }

  public enum OrderMasterType {
    None,
    HalfPiece,
    Cutdown
  }

  public enum OrderShrinkStretchUsage {
    Order,
    Model
  }
}
