/*
 * Holds the outcome of validating one string: the error kind, the offending character index, the
 * length limits, the validated text and a field label. It turns them into a localized message. It
 * starts as Ok, and the internal setters let the validating code record a failure.
 */
namespace Talnonex.AccuMark
{
    public class StringValidationErrorInfo
    {
        public StringValidationErrorInfo(string validatedName, string fieldName = null)
        {
            Error = StringValidationError.Ok;
            ValidatedName = validatedName;
            FieldName = fieldName;
        }

        public StringValidationError Error { get; internal set; }

        public int InvalidCharacterIndex { get; internal set; }

        public int MimimumLength { get; internal set; }

        public int MaximumLength { get; internal set; }

        public string ValidatedName { get; internal set; }

        public string FieldName { get; internal set; }

        public bool IsValid()
        {
            return Error == StringValidationError.Ok;
        }

        public string GetValidationMessage()
        {
            return GetValidationMessage(FieldName);
        }

        /// <summary>
        /// Returns null when valid. Otherwise a non-empty field argument permanently replaces
        /// FieldName, and an empty FieldName falls back to Strings.field before the message is
        /// formatted.
        /// </summary>
        public string GetValidationMessage(string field = null)
        {
            if (IsValid())
            {
                return null;
            }

            if (string.IsNullOrEmpty(field) == false)
            {
                FieldName = field;
            }

            if (string.IsNullOrEmpty(FieldName))
            {
                FieldName = Strings.field;
            }

            switch (Error)
            {
                case StringValidationError.Ok:
                {
                    return string.Format(Strings.String_s_valid, ValidatedName);
                }
                case StringValidationError.InvalidCharacter:
                {
                    // InvalidCharacterIndex must lie inside ValidatedName, or indexing throws
                    // IndexOutOfRangeException.
                    return string.Format(Strings.String_contains_invalid_character, FieldName, ValidatedName, ValidatedName[InvalidCharacterIndex]);
                }
                case StringValidationError.LengthBelowMinimum:
                {
                    // A minimum of 1 or less selects the simpler message, which names only the
                    // field.
                    if (MimimumLength <= 1)
                    {
                        return string.Format(Strings.Minimum_length_of_string_must_be_0, FieldName);
                    }
                    return string.Format(Strings.Length_of_string_is_below_minimum_length, FieldName, ValidatedName, MimimumLength);
                }
                case StringValidationError.LengthAfterMaximum:
                {
                    // A maximum of 0 selects a dedicated message; the other message does not
                    // include the limit.
                    if (MaximumLength == 0)
                    {
                        return string.Format(Strings.Maximum_length_of_string_must_be_0, FieldName);
                    }
                    return string.Format(Strings.Length_of_string_is_more_than_maximum_length, FieldName, ValidatedName);
                }
                // Error values without a case produce no message.
                default:
                {
                    return null;
                }
            }
        }
    }
}
