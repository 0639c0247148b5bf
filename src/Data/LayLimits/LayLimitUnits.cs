namespace Talnonex.AccuMark.Data.LayLimits
{
    /// <summary>
    /// Specifies the type of measurement the limit applies to.
    /// </summary>
    public enum LayLimitUnits
    {
        /// <summary>
        /// A distance limit.
        /// </summary>
        Distance,

        /// <summary>
        /// An angular limit.
        /// </summary>
        Angular
    }
}
