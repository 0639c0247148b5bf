/*
 * Alteration enums whose members count from 0 in declaration order, with Left and
 * CounterClockwiseNoExtension at 0.
 */
namespace Talnonex.AccuMark.DataModels.Alterations {
  public enum AlterationPieceUsage {
    Left,
    Right,
    Both
  }

  public enum AlterationType {
    CounterClockwiseNoExtension,
    CounterClockwiseExtension,
    ClockwiseNoExtension,
    ClockwiseExtension,
    XYMove
  }
}
