/*
 * One shape point: point and notch types, an option list, dX and dY values, an id, an angled notch
 * point with its flag, and sX and sY strings. New points are grade points with zeroed numbers,
 * empty options and null strings.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerShapePoint
    {
        public MarkerShapePoint()
        {
            PointType = MarkerPointType.GRADE_POINT;
            NotchType = 0;
            PointOptions = new List<MarkerPointOption>();
            dX = 0.0;
            dY = 0.0;
            Id = 0;
            AngledNotch = new MarkerXYPoint();
            AngledNotchFlag = false;
            sX = null;
            sY = null;
        }

        public MarkerPointType PointType { get; set; }

        public int NotchType { get; set; }

        public List<MarkerPointOption> PointOptions { get; set; }

        /// <summary>
        /// Counts PointOptions on each read, so it follows additions to the list; a null list makes
        /// it throw.
        /// </summary>
        public int NumPointOptions { get { return PointOptions.Count; } }

        public double dX { get; set; }

        public double dY { get; set; }

        public int Id { get; set; }

        public MarkerXYPoint AngledNotch { get; set; }

        public bool AngledNotchFlag { get; set; }

        public string sX { get; set; }

        public string sY { get; set; }
    }
}
