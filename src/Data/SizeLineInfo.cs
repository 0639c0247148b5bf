using System;
using System.Linq;
using System.Collections.Generic;

using Talnonex.AccuMark.Extensions;
using Talnonex.AccuMark.Data.Gradings;

namespace Talnonex.AccuMark.Data
{
    /// <summary>
    /// This class is responsible for processing SizeLineInfo AND builds combined Active Sizes from the AMF file.
    /// </summary>
    public static class SizeLineInfo
    {
        /// <summary>
        /// The size separator AccuMark uses internally (in IBZ and the GUI)
        /// </summary>
        public const char _internalActiveSizeSep = '#';

        /// <summary>
        /// The default size separator used by AMF 
        /// </summary>
        public const char _defaultSizeSep = '/';

        /// <summary>
        /// The valid size separators that can be seen in an AMF, NOT AccuMark DB files which are IBZ internal 
        /// </summary>
        /// <remarks>
        /// This should be listed in order of precedence. For example, a spec of A/B-S+M will result in an
        /// Active Size of A#B-S#M.
        /// </remarks>
        public const string _sizeSeparators = "/+:-# ";

        #region public static char InternalSizeSep { get; }

        /// <summary>
        /// Gets the internal active size separator character.
        /// </summary>
        public static char InternalSizeSep
        {
            get { return _internalActiveSizeSep; }
        }
        #endregion

        #region public static char DefaultSizeSep { get; }

        /// <summary>
        /// Gets the default active size separator character.
        /// </summary>
        public static char DefaultSizeSep
        {
            get { return _defaultSizeSep; }
        }
        #endregion

        #region public static string PossibleSizeSeparators { get; }

        /// <summary>
        /// Gets a string containing all possible size separators in order of precedence.
        /// </summary>
        public static string PossibleSizeSeparators
        {
            get { return _sizeSeparators; }
        }
        #endregion

        #region public static bool IsValidSizeSepChar(char separator)

        /// <summary>
        /// Determines if the character passed in is a valid size separator character.
        /// </summary>
        /// <param name="separator"></param>
        /// <returns></returns>
        /// <remarks>
        /// A zero is considered valid and is used for the AAMA Series when the slash exists in the Size entry in the NestStyles.xml file.
        /// </remarks>
        public static bool IsValidSizeSepChar(char separator)
        {
            return PossibleSizeSeparators.Contains(separator) || (separator == 0);
        }
        #endregion

        #region public static bool IsActiveSizeCombined(string activeSizeName)

        /// <summary>
        /// Determines if the string passed in is a combined active size.
        /// </summary>
        /// <param name="activeSizeName"></param>
        /// <returns></returns>
        public static bool IsActiveSizeCombined(string activeSizeName)
        {
            // Throws on null. Only the internal '#' counts, so "S/M" is not seen as combined.
            return activeSizeName.Contains(InternalSizeSep);
        }
        #endregion

        #region public static string RemoveActiveSizeSeparator(string combinedSizeName)

        /// <summary>
        /// Removes the size separator used by IBZ/AccuMark.
        /// </summary>
        /// <param name="combinedSizeName"></param>
        /// <returns></returns>
        public static string RemoveActiveSizeSeparator(string combinedSizeName)
        {
            // '\0' makes the conversion delete every '#': "S#M" becomes "SM".
            return ConvertActiveSizeSeparator(combinedSizeName, '\0', true);
        }
        #endregion

        #region public static string ConvertActiveSizeSeparator(string combinedSizeName, char separator, bool canReplaceSeparator = true)

        /// <summary>
        /// Converts the combinedSizeName string's combination separator to the one passed in.
        /// </summary>
        /// <param name="combinedSizeName"></param>
        /// <param name="separator"></param>
        /// <param name="canReplaceSeparator"></param>
        /// <returns></returns>
        public static string ConvertActiveSizeSeparator(string combinedSizeName, char separator, bool canReplaceSeparator = true)
        {
            // Do nothing for null or empty strings.
            if (string.IsNullOrEmpty(combinedSizeName))
            {
                return combinedSizeName;
            }

            // The separator value doesn't matter if canReplaceSeparator is false, so just return the combinedSizeName.
            if (canReplaceSeparator)
            {
                // Separator is 0, so just remove all the separators.
                if (separator == 0)
                {
                    // The string overload is needed here because char Replace cannot replace with
                    // nothing.
                    return combinedSizeName.Replace(InternalSizeSep.ToString(), string.Empty);
                }

                // If the separator passed in is the same, just return the combinedSizeName
                else if (separator == InternalSizeSep)
                {
                    return combinedSizeName;
                }

                // Else replace the InternalSizeSep with the separator passed in.  
                else
                {
                    // For example, "S#M" with '/' gives "S/M".
                    return combinedSizeName.Replace(InternalSizeSep, separator);
                }
            }
            // With canReplaceSeparator false, the name comes back unchanged whatever separator is
            // given.
            return combinedSizeName;
        }
        #endregion

        #region public static bool AreCombinedActiveSizeNamesEqual(string combinedSizeName0, string combinedSizeName1)

        /// <summary>
        /// Compares two String objects, ignoring whether or not there is a leading separator character of '/' or '#'.  Both strings need to be combine size names since a pre-check is required to ensure one of them has "commonality".
        /// </summary>
        /// <param name="combinedSizeName0"></param>
        /// <param name="combinedSizeName1"></param>
        /// <returns></returns>
        public static bool AreCombinedActiveSizeNamesEqual(string combinedSizeName0, string combinedSizeName1)
        {
            // Equality check
            if (combinedSizeName0 == combinedSizeName1)
            {
                // Also covers both being null.
                return true;
            }
            // Null checks, since the strings were not equal.
            else if (combinedSizeName0 == null || combinedSizeName1 == null)
            {
                return false;
            }

            string lhs;
            string rhs;

            // Ensure the "left" string is the one that is combined.
            if (combinedSizeName0.Contains(InternalSizeSep))
            {
                lhs = combinedSizeName0;
                rhs = combinedSizeName1;
            }
            else
            {
                lhs = combinedSizeName1;
                rhs = combinedSizeName0;
            }

            // Loops while the helper returns a non-empty result and both remainders stay
            // non-empty, dropping at most one leading separator from each side per pass.
            while (!string.IsNullOrEmpty(StringExtension.RemovePrefixInPlace(ref lhs, ref rhs)) && !string.IsNullOrEmpty(lhs) && !string.IsNullOrEmpty(rhs))
            {
                if (lhs[0] == InternalSizeSep)
                {
                    lhs = lhs.Substring(1);
                }

                // The right side may use any AMF separator or '\0', so a '/' there can line up
                // with a '#' on the left.
                if (IsValidSizeSepChar(rhs[0]))
                {
                    rhs = rhs.Substring(1);
                }
            }

            // Whatever remains must match exactly; string == is ordinal and case-sensitive.
            return lhs == rhs;
        }
        #endregion

        /// <summary>
        /// Creates combined sizes out of the RuleTableCollection.
        /// </summary>
        /// <param name="ruleTables"></param>
        /// <param name="dbVersion"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static PieceSizeCollection GetCombinedSizes(RuleTableCollection ruleTables, int dbVersion, char separator = _internalActiveSizeSep)
        {
            PieceSizeCollection combinedSizes = new PieceSizeCollection();
            // Throws if ruleTables is null; no tables gives an empty collection.
            if (!ruleTables.Any())
            {
                return combinedSizes;
            }

            List<PieceSizeCollection> sourceSizes = new List<PieceSizeCollection>();

            ruleTables.ToList().ForEach(ruleTable =>
            {
                // Tables without sizes are skipped, since one empty set would leave the product
                // with no combinations.
                if (ruleTable.Sizes.Any())
                {
                    sourceSizes.Add(ruleTable.Sizes);
                }
            });

            // One combination per choice of one size from each table: tables with 2 and 3 sizes
            // give 6 combined sizes.
            IEnumerable<IEnumerable<GradingPieceSize>> product = EnumerableExtension.CartesianProduct(sourceSizes);
            // A '\0' separator joins names directly, so "S" and "A" give "SA" rather than "S#A".
            string sep = separator == '\0' ? "" : separator.ToString();
            foreach (IEnumerable<GradingPieceSize> p in product)
            {
                GradingPieceSize combinedSize = new GradingPieceSize()
                {
                    DbVersion = dbVersion,
                    Name = new SizeId(dbVersion, string.Join(sep, p.Select(cpi => cpi.Name.Value))),
                    BreakFlag = GradingBreakFlag.Grading
                };
                combinedSizes.Add(combinedSize);
            }

            return combinedSizes;
        }
    }
}
