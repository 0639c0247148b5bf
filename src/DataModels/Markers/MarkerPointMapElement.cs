/*
 * Maps a point to its SPN, bundle, point id, cartoon point index and previous and next grade
 * points, all integers starting at zero.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerPointMapElement
    {
        public MarkerPointMapElement()
        {
            spn = 0;
            bundle = 0;
            point_id = 0;
            cartoon_pt_index = 0;
            prev_grade_point = 0;
            next_grade_point = 0;
        }

        public int spn { get; set; }

        public int bundle { get; set; }

        public int point_id { get; set; }

        public int cartoon_pt_index { get; set; }

        public int prev_grade_point { get; set; }

        public int next_grade_point { get; set; }
    }
}
