/*
 * A segment between two points, each given by a point id and a point index; all four start at
 * zero.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerSegmentEntry
    {
        public MarkerSegmentEntry()
        {
            PointId1 = 0;
            PointId2 = 0;
            PointIndex1 = 0;
            PointIndex2 = 0;
        }

        public int PointId1 { get; set; }

        public int PointId2 { get; set; }

        public int PointIndex1 { get; set; }

        public int PointIndex2 { get; set; }
    }
}
