namespace Talnonex.AccuMark.Data.CutterEnvironments
{
    /// <summary>
    /// Specifies a static, variable bite or fixed bite cutter.  If variable or fixed bite,
    /// the CutterType must also be specified.
    /// </summary>
    public enum CutterEnvironmentCutterType
    {
        /// <summary>
        /// Static is 0, the value of a field that is never set.
        /// </summary>
        Static = 0,
        VariableBite = 1,
        FixedBite = 2
    }
}
