/*
 * A single growth as an X and Y amount; the parameterless constructor leaves both at zero.
 */
namespace Talnonex.AccuMark.DataModels.GradeTables
{
    public class GradeTableRuleGrowth
    {
        public GradeTableRuleGrowth()
        {
        }

        public GradeTableRuleGrowth(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }
}
