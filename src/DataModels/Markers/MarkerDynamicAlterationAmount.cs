/*
 * Names a dynamic alteration rule and its amount; it starts with an empty name and a zero amount.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerDynamicAlterationAmount
    {
        public MarkerDynamicAlterationAmount()
        {
            RuleName = string.Empty;
            DynamicAlterationAmount = 0;
        }

        public string RuleName { get; set; }

        public double DynamicAlterationAmount { get; set; }
    }
}
