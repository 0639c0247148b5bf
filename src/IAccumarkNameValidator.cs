using System;

namespace Talnonex.AccuMark
{
    /// <summary>
    /// Extends INameValidator, so every implementer must also supply the general and fabric name
    /// checks alongside this per-data-type check.
    /// </summary>
    public interface IAccumarkNameValidator : INameValidator
    {
        /// <summary>
        /// Validates AccuMark names for all data types in the AccuMark Data Objects library. The validation criteria are based on the Versioned Tables
        /// and Data Names Standards for SDS2 (the Standard).
        /// </summary>
        /// <param name="dbVersion">Supported versions are 4, 5 and 5.5.</param>
        /// <param name="name">The name being validated.</param>
        /// <param name="accuMarkDataType">DataType for which the name will be validated.</param>
        /// <param name="isRequired">If true the name must conform to the Standard. If false the name will be validated against the minimum criteria for Version 4 or Version 5, depending on the Version specified.</param>
        /// <remarks>See the Standard for detailed information about the specific naming restrictions for Version 5 data names.</remarks>
        StringValidationErrorInfo IsAccumarkNameValid(int dbVersion, string name, AccuMarkDataType accuMarkDataType, bool isRequired);
    }
}
