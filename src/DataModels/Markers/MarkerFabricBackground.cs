/*
 * Holds a fabric background image as raw bytes with X and Y scale factors; the scales start at
 * zero and the byte list empty.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerFabricBackground
    {
        public MarkerFabricBackground()
        {
            XScale = 0;
            YScale = 0;
            ImageDataVector = new List<byte>();
        }

        public double XScale { get; set; }

        public double YScale { get; set; }

        public List<byte> ImageDataVector { get; set; }
    }
}
