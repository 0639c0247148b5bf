namespace Talnonex.AccuMark
{
    /// <summary>
    /// Errors produced by IntegerValidator
    /// </summary>
    public enum NumberValidationError
    {
        /// <summary>
        /// No error. Valid value.
        /// </summary>
        Ok,

        /// <summary>
        /// Value is below the specified minimum.
        /// </summary>
        BelowMin,

        /// <summary>
        /// Value is after the specified maximum.
        /// </summary>
        AfterMax,

        /// <summary>
        /// Value contains blank or invalid character.
        /// </summary>
        InvalidValue
    }
}
