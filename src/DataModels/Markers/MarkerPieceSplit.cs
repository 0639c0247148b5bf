/*
 * Holds a split with Point1, Point2, Center and BBox points plus flags and a rotation.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerPieceSplit
    {
        public MarkerPieceSplit()
        {
            // Each point is its own instance set to (0, 0), so no two properties share a point and
            // edits to one leave the others unchanged.
            Point1 = new MarkerXYPoint();
            Point1.X = 0.0;
            Point1.Y = 0.0;
            Point2 = new MarkerXYPoint();
            Point2.X = 0.0;
            Point2.Y = 0.0;
            Center = new MarkerXYPoint();
            Center.X = 0.0;
            Center.Y = 0.0;
            BBox = new MarkerXYPoint();
            BBox.X = 0.0;
            BBox.Y = 0.0;
            Flags = 0;
            Rotation = 0.0;
        }

        public MarkerXYPoint Point1 { get; set; }

        public MarkerXYPoint Point2 { get; set; }

        public MarkerXYPoint Center { get; set; }

        public MarkerXYPoint BBox { get; set; }

        public int Flags { get; set; }

        public double Rotation { get; set; }
    }
}
