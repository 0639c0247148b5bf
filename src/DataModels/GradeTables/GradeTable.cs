/*
 * Holds a grade table: its size-ID kind, its size records in list order and its rules keyed by
 * integer. New tables start with numeric size IDs and empty collections.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.GradeTables
{
    public class GradeTable : TalnonexData
    {
        public GradeTable()
            : this(Notation.Unspecified)
        {
        }

        public GradeTable(Notation preferredNotation)
        {
            SizeIdType = GradeTableSizeIdType.Numeric;

            Sizes = new List<GradeTableSizeRecord>();
            // Enumeration runs in ascending key order, whatever order the rules were added in.
            Rules = new SortedDictionary<int, GradeTableRule>();
        }

        public GradeTableSizeIdType SizeIdType { get; set; }

        public List<GradeTableSizeRecord> Sizes { get; set; }

        public SortedDictionary<int, GradeTableRule> Rules { get; set; }
    }
}
