namespace Talnonex.AccuMark.Data.CutterEnvironments
{
    /// <summary>
    /// Specifies the type of bundle labeling (i.e. 'A' vs. '2'). 
    /// Numeric is [1, 2, 3, etc]. Alphanumeric is [A, B, C, etc].
    /// </summary>
    public enum CutterEnvironmentBundleType
    {
        /// <summary>
        /// Numeric is 0, so an unset field labels bundles numerically.
        /// </summary>
        Numeric = 0,
        Alphanumeric = 1
    }
}
