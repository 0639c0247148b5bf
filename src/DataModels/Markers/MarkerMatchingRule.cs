/*
 * Links two points for matching, each given by a point id, a point index and an SPN, with separate
 * X and Y match types, an offset and per-axis offset units. A new rule matches relative plaid on
 * both axes, with zero offset in distance units and match type MR_PIECE.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerMatchingRule
    {
        public MarkerMatchingRule()
        {
            PointId1 = 0;
            PointId2 = 0;
            PointIndex1 = 0;
            PointIndex2 = 0;
            Spn1 = 0;
            Spn2 = 0;
            XMatchType = MarkerMatchRuleType.MATCH_RELATIV_PLAID;
            YMatchType = MarkerMatchRuleType.MATCH_RELATIV_PLAID;
            // Offset is its own point; this one point carries both the X and the Y offset, while
            // their units are set separately below.
            Offset = new MarkerXYPoint();
            Offset.X = 0.0;
            Offset.Y = 0.0;
            XOffsetUnits = MarkerMatchRuleUnitsType.MATRUL_DISTANCE;
            YOffsetUnits = MarkerMatchRuleUnitsType.MATRUL_DISTANCE;
            MatchType = MarkerMatchType.MR_PIECE;
        }

        public int PointId1 { get; set; }

        public int PointId2 { get; set; }

        public int PointIndex1 { get; set; }

        public int PointIndex2 { get; set; }

        public int Spn1 { get; set; }

        public int Spn2 { get; set; }

        public MarkerMatchRuleType XMatchType { get; set; }

        public MarkerMatchRuleType YMatchType { get; set; }

        public MarkerXYPoint Offset { get; set; }

        public MarkerMatchRuleUnitsType XOffsetUnits { get; set; }

        public MarkerMatchRuleUnitsType YOffsetUnits { get; set; }

        public MarkerMatchType MatchType { get; set; }
    }
}
