using System.Collections.Generic;
using System.Text;

namespace Talnonex.AccuMark
{
	/// <summary>
	/// Checks names against length, byte and character rules. New instances measure bytes and
	/// assume database version 5.
	/// </summary>
	public class AccumarkNameValidator : IAccumarkNameValidator, INameValidator
	{
		private static readonly Dictionary<AccuMarkDataType, string> Names = EnumTranslator.GetAccuMarkDataTypes();

		///<inheritdoc />
		public AccumarkNameValidator()
		{
			ValidateLengthInMBCS = true;
			DbVersion = NameChecker.DatabaseVersion5;
		}

		/// <summary> Determines if the name is valid. </summary>
		/// <param name="name"> The name. </param>
		/// <param name="minLength"> The minimum length. </param>
		/// <param name="maxLength"> The maximum length. </param>
		/// <param name="maxBytes"> The maximum number of bytes. </param>
		/// <param name="checkCharacters"> If true, check for invalid characters. </param>
		/// <param name="validatedField"> The name of the field being validated. </param>
		/// <returns> The validation result describing any error found. </returns>
		/// <remarks> Passing a maximum length of 0 means no check is done on the maximum length </remarks>
		public StringValidationErrorInfo IsNameValid(string name, int minLength, int maxLength, int maxBytes, bool checkCharacters, string validatedField)
		{
			// The byte check runs first, and when it fails it returns before NameChecker sees the
			// name.
			if (ValidateLengthInMBCS)
			{
				var response = ValidateByteLength(ref name, minLength, validatedField, maxBytes);
				if (response != null)
				{
					return response;
				}
			}
			StringValidationErrorInfo errors = new StringValidationErrorInfo(name, validatedField);
			NameChecker.IsNameValid(name, minLength, maxLength, maxBytes, errors, checkCharacters);
			return errors;
		}

		/// <summary> Determines if the name is valid. </summary>
		/// <param name="name"> The name. </param>
		/// <param name="minLength"> The minimum length. </param>
		/// <param name="maxLength"> The maximum length. </param>
		/// <param name="maxBytes"> The maximum number of bytes. </param>
		/// <param name="checkCharacters"> If true, check for invalid characters. </param>
		/// <param name="validatedField"> The name of the field being validated. </param>
		/// <returns> The validation result describing any error found. </returns>
		/// <remarks> Passing a maximum length of 0 means no check is done on the maximum length </remarks>
		public StringValidationErrorInfo IsFabricNameValid(string name, int minLength, int maxLength, int maxBytes, bool checkCharacters, string validatedField)
		{
			if (ValidateLengthInMBCS)
			{
				var response = ValidateByteLength(ref name, minLength, validatedField, maxBytes);
				if (response != null)
				{
					return response;
				}
			}
			StringValidationErrorInfo errors = new StringValidationErrorInfo(name, validatedField);
			NameChecker.IsFabricNameValid(name, minLength, maxLength, maxBytes, errors, checkCharacters);
			return errors;
		}

		/// <summary>
		/// Returns null when the name passes; otherwise returns an error holding the limit that was
		/// broken. A null name is handed back to the caller as an empty string.
		/// </summary>
		private static StringValidationErrorInfo ValidateByteLength(ref string name, int minLength, string validatedField, int maxBytes)
		{
			var errors = new StringValidationErrorInfo(name, validatedField);
			if (string.IsNullOrEmpty(name))
			{
				name = string.Empty;
				if (minLength > 0)
				{
					errors.MimimumLength = minLength;
					errors.Error = StringValidationError.LengthBelowMinimum;
					return errors;
				}
			}
			else
			{
				// Code page 0 is the system ANSI code page, so the count depends on the machine's
				// locale. For example, 10 double-byte characters count as 20 bytes.
				int byteCount = System.Text.Encoding.GetEncoding(0).GetByteCount(name);
				if (byteCount > maxBytes)
				{
					errors.MaximumLength = maxBytes;
					errors.Error = StringValidationError.LengthAfterMaximum;
					return errors;
				}
				// The minimum is compared with the byte count, not the character count.
				if (byteCount < minLength)
				{
					errors.MimimumLength = minLength;
					errors.Error = StringValidationError.LengthBelowMinimum;
					return errors;
				}
			}
			return null;
		}

		public StringValidationErrorInfo IsAccumarkNameValid(int dbVersion, string name, AccuMarkDataType accuMarkDataType, bool isRequired)
		{
			var min = 0;
			if (isRequired)
			{
				min = 1;
			}

			// Limits for database version 5 and up
			var max = NameChecker.MaxDataItemV5Length;
			var maxBytes = NameChecker.MaxDataItemV5Bytes;

			// Versions 1 to 4 use the older limits. A version of 0 or below falls through to the
			// version 5 limits.
			if (dbVersion > 0 && dbVersion <= NameChecker.DatabaseVersion4)
			{
				max = NameChecker.MaxDataItemV4Length;
				maxBytes = 20;
			}

			// Invalid turns off the character check and passes no field name. Any other type must
			// be a key in Names, or the lookup throws.
			var checkCharacters = accuMarkDataType != AccuMarkDataType.Invalid;
			return IsNameValid(name, min, max, maxBytes, checkCharacters, checkCharacters ? Names[accuMarkDataType] : null);
		}
		///<inheritdoc />
		public bool ValidateLengthInMBCS { get; set; }
		///<inheritdoc />
		public int DbVersion { get; set; }
	}
}
