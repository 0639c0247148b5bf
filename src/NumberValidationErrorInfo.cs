/*
 * Records the result of checking a number of type T: the error code, allowed bounds, checked value
 * and field name. Validators fill it through the constructors or the internal setters. Callers
 * test IsValid, then read GetValidationMessage for localized text.
 */
namespace Talnonex.AccuMark
{
	public class NumberValidationErrorInfo<T>
	{
		/// <summary>
		/// Starts in the Ok state, with Min and Max left at default(T).
		/// </summary>
		public NumberValidationErrorInfo(T val, string fieldName = null)
		{
			NumberValidationError = NumberValidationError.Ok;
			ValidatedValue = val;
			FieldName = fieldName;
		}

		public NumberValidationErrorInfo(T validatedValue, T min, T max, NumberValidationError numberValidationError, string fieldName)
		{
			NumberValidationError = numberValidationError;
			Min = min;
			Max = max;
			ValidatedValue = validatedValue;
			FieldName = fieldName;
		}

		/// <summary>
		/// Gets the error enumeration
		/// </summary>
		public NumberValidationError NumberValidationError { get; internal set; }

		/// <summary>
		/// Gets the minimum value
		/// </summary>
		public T Min { get; internal set; }

		/// <summary>
		/// Gets the maximum value
		/// </summary>
		public T Max { get; internal set; }

		/// <summary>
		/// Gets the validated value
		/// </summary>
		public T ValidatedValue { get; internal set; }

		/// <summary>
		/// Gets the name of the field being checked
		/// </summary>
		public string FieldName { get; internal set; }

		public bool IsValid()
		{
			return NumberValidationError == NumberValidationError.Ok;
		}

		public string GetValidationMessage()
		{
			if (IsValid())
			{
				return null;
			}

			// Substitutes a generic field label when none was given; this writes the property, so
			// later calls see the label too.
			if (FieldName == null)
			{
				FieldName = Talnonex.AccuMark.Strings.field;
			}

			// Each case shows only the value that fits it. For example, BelowMin with Min 5 gives
			// the "must be more than" text with 5; any other error code returns null.
			switch (NumberValidationError)
			{
				case NumberValidationError.InvalidValue:
					return string.Format(Talnonex.AccuMark.Strings.Value_of_0_cannot_be_1, FieldName, ValidatedValue);
				case NumberValidationError.BelowMin:
					return string.Format(Talnonex.AccuMark.Strings.Value_of_0_must_be_more_than_1, FieldName, Min);
				case NumberValidationError.AfterMax:
					return string.Format(Talnonex.AccuMark.Strings.Value_of_0_must_be_less_than_1, FieldName, Max);					
			}

			return null;
		}
	}
}
