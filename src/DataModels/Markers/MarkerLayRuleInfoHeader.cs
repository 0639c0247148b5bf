/*
 * Summary header for a marker's lay rule information: lay rule type, approval flags, a CRC-32
 * value and counts of bundles, placed and total pieces, models and flaws.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerLayRuleInfoHeader
    {
        public MarkerLayRuleInfoHeader()
        {
            Type = LayruleTypeInfo.Positional;
            // default(...) gives the enum's zero value, with no bits set.
            ApprovalFlags = default(LayruleApprovalFlags);
            Crc32 = 0;
            NumBundles = 0;
            NumPlacedPieces = 0;
            NumTotalPieces = 0;
            NumModels = 0;
            NumFlaws = 0;
        }

        public LayruleTypeInfo Type { get; set; }

        public LayruleApprovalFlags ApprovalFlags { get; set; }

        public int Crc32 { get; set; }

        public int NumBundles { get; set; }

        public int NumPlacedPieces { get; set; }

        public int NumTotalPieces { get; set; }

        public int NumModels { get; set; }

        public int NumFlaws { get; set; }
    }
}
