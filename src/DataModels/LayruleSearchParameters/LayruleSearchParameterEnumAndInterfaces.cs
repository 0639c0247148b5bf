/*
 * Lay-rule search enums, in which Best and PlusOrMinus are the zero values that default(T) gives.
 */
namespace Talnonex.AccuMark.DataModels.LayruleSearchParameters {
  public enum LayruleSearchParameterAcceptableUtilization { Best, Acceptable }
  public enum LayruleSearchParameterAreaSign { PlusOrMinus, Plus, Minus }
}
