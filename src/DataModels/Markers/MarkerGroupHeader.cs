/*
 * Header for a group of marker pieces: its orientation list, group number, group type and lay
 * limit entry. New headers are marry groups numbered 0 with an empty orientation list.
 */
using System.Collections.Generic;
using Talnonex.AccuMark.DataModels.LayLimits;

namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerGroupHeader
    {
        public MarkerGroupHeader()
        {
            OrientationVector = new List<MarkerGroupOrientation>();

            Number = 0;

            Type = MarkerGroupType.MARRY_GROUP;

            // Gets its own entry, starting with Id -1 and default options.
            LayLimits = new LayLimitEntry();
        }

        public List<MarkerGroupOrientation> OrientationVector { get; set; }

        public int Number { get; set; }

        public MarkerGroupType Type { get; set; }

        public LayLimitEntry LayLimits { get; set; }
    }
}
