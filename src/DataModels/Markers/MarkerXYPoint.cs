/*
 * A mutable reference-type point with public X and Y fields defaulting to 0.0.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerXYPoint
    {
        public MarkerXYPoint()
        {
        }

        public double X = 0.0;
        public double Y = 0.0;
    }
}
