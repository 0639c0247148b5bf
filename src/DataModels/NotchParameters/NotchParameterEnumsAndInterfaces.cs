/*
 * Notch shapes numbered 0 to 7, with the same names and values as
 * Data.NotchEnvironments.NotchShape.
 */
namespace Talnonex.AccuMark.DataModels.NotchParameters {
  public enum NotchParameterShape {
    None,
    Slit,
    T,
    V,
    Castle,
    LeftCheck,
    RightCheck,
    U
  }
}
