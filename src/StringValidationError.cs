using System;

namespace Talnonex.AccuMark
{
    /// <summary>
    /// Errors produced by StringValidator
    /// </summary>
    public enum StringValidationError
    {
        /// <summary>
        /// No error. Valid string.
        /// </summary>
        Ok,

        /// <summary>
        /// Length is below minimum length.
        /// </summary>
        LengthBelowMinimum,

        /// <summary>
        /// Length exceeds maximum length.
        /// </summary>
        LengthAfterMaximum,

        /// <summary>
        /// String contains blank or invalid character.
        /// </summary>
        InvalidCharacter
    }
}
