namespace Talnonex.AccuMark
{
    /// <summary>
    /// Validates AccuMark names based on the Versioned Tables
    /// and Data Names Standards for SDS2 (the Standard).
    /// </summary>
    public interface INameValidator
    {
        /// <summary>
        /// Validates standard names by checking length and special characters against the specified parameters.
        /// </summary>
        /// <param name="name">The name being validated.</param>
        /// <param name="minLength">The minimum length allowed.</param>
        /// <param name="maxLength">The maximum length allowed.</param>
        /// <param name="maxBytes">The maximum number of bytes the name can occupy in a storage area, including any added data type prefix or other OS overhead.</param>
        /// <param name="checkCharacters">When true performs the CheckCharacters method on the name.</param>
        /// <param name="validatedField">The field displayed in the error message when the name is invalid.</param>
        StringValidationErrorInfo IsNameValid(string name, int minLength, int maxLength, int maxBytes, bool checkCharacters, string validatedField);

        /// <summary>
        /// Validates fabric names by checking length and special characters against the Versioned Tables and Data Names Standards for SDS2 (the Standard).
        /// </summary>
        /// <param name="name">The name being validated.</param>
        /// <param name="minLength">The minimum length allowed.</param>
        /// <param name="maxLength">The maximum length allowed.</param>
        /// <param name="maxBytes">The maximum number of bytes the name can occupy in a storage area, including any added data type prefix or other OS overhead.</param>
        /// <param name="checkCharacters">When true performs the CheckCharacters method on the name.</param>
        /// <param name="validatedField">The field displayed in the error message when the name is invalid.</param>
        StringValidationErrorInfo IsFabricNameValid(string name, int minLength, int maxLength, int maxBytes, bool checkCharacters, string validatedField);
    }
}
