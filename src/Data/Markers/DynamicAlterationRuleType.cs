namespace Talnonex.AccuMark.Data.Markers
{
    /// <summary>
    /// Specifies the direction of the dynamic alteration rule.
    /// </summary>
    public enum DynamicAlterationRuleType
    {
        /// <summary>
        /// The type has not been determined. Internal use only.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Rotate counterclockwise with no extension.
        /// </summary>
        CounterclockwiseNoExtension = 1,

        /// <summary>
        /// Rotate counterclockwise.
        /// </summary>
        Counterclockwise = 2,

        /// <summary>
        /// Rotate clockwise with no extension.
        /// </summary>
        ClockwiseNoExtension = 3,

        /// <summary>
        /// Rotate clockwise.
        /// </summary>
        Clockwise = 4,

        /// <summary>
        /// Move in x and y directions.
        /// </summary>
        XYMove = 5
    }
}
