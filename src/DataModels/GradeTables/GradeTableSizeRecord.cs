/*
 * One size record in a grade table, with a number, a name, and break and display flags, marked as
 * a sparse element.
 */
namespace Talnonex.AccuMark.DataModels.GradeTables
{
    public class GradeTableSizeRecord : ITalnonexDataSparseElement
    {
        public int Number { get; set; }

        public string Name { get; set; }

        public bool Break { get; set; }

        public bool Display { get; set; }

        public GradeTableSizeRecord()
        {
        }
    }
}
