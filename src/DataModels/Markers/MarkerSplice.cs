/*
 * A splice span given by XMin and XMax, both starting at zero.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerSplice
    {
        public MarkerSplice()
        {
            XMin = 0;
            XMax = 0;
        }

        public double XMin { get; set; }

        public double XMax { get; set; }
    }
}
