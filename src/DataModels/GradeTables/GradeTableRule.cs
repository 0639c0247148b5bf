/*
 * One grading rule: its point attributes, rule type, notch value, comment and list of growths. New
 * rules are delta rules with empty lists and a null comment.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.GradeTables
{
    public class GradeTableRule
    {
        public GradeTableRule()
        {
            PointAttributes = new List<PointOption>();
            Growths = new List<GradeTableRuleGrowth>();
            Type = GradeTableRuleType.Delta;
        }

        public List<PointOption> PointAttributes { get; set; }

        public GradeTableRuleType Type { get; set; }

        public int Notch { get; set; }

        public string Comment { get; set; }

        public List<GradeTableRuleGrowth> Growths { get; set; }
    }
}
