/*
 * Collects the names tied to a marker: marker name, description, order name and number, and the
 * lay limit, annotation, block buffer, matching, notch, block fuse and lay rule names, plus a
 * version and a lay rule type.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerNames
    {
        public MarkerNames()
        {
            // Version defaults to 9; every string starts empty rather than null, and the lay rule
            // type starts as CopyMarker.
            Version = 9;
            MarkerName = string.Empty;
            Description = string.Empty;
            OrderName = string.Empty;
            OrderNumber = string.Empty;
            LayLimitName = string.Empty;
            AnnotationName = string.Empty;
            BlockBufferName = string.Empty;
            MatchingName = string.Empty;
            NotchName = string.Empty;
            BlockFuseName = string.Empty;
            LRType = LayRuleType.CopyMarker;
            LayRuleName = string.Empty;
        }

        public int Version { get; set; }

        public string MarkerName { get; set; }

        public string Description { get; set; }

        public string OrderName { get; set; }

        public string OrderNumber { get; set; }

        public string LayLimitName { get; set; }

        public string AnnotationName { get; set; }

        public string BlockBufferName { get; set; }

        public string MatchingName { get; set; }

        public string NotchName { get; set; }

        public string BlockFuseName { get; set; }

        public LayRuleType LRType { get; set; }

        public string LayRuleName { get; set; }
    }
}
