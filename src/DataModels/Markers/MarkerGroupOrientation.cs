/*
 * One orientation in a group: an SPN index, optional/required flags and a rotation, all starting
 * at zero.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerGroupOrientation
    {
        public MarkerGroupOrientation()
        {
            index = 0;
            flags = 0;
            rotation = 0;
        }

        public int index { get; set; } // spn index

        public int flags { get; set; } //  mark as optional or required

        public double rotation { get; set; }
    }
}
