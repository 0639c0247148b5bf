/*
 * Header for one cartoon entry in a marker: piece, SPN and bundle indexes, a center point and
 * extents, flag words, dynamic alteration count and index, rotation, split index, piecing number
 * and original bundle index. It can be built empty with a fresh center point, or copied field by
 * field from another header.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerCartoonHeaderBase
    {
        public MarkerCartoonHeaderBase()
        {
            // Each header gets its own point; Center holds a reference, so sharing one point would
            // link two headers.
            Center = new MarkerXYPoint();
        }

        public int PieceIndex { get; set; }

        public int SpnIndex { get; set; }

        public int BundleIndex { get; set; }

        public MarkerXYPoint Center { get; set; }

        public double Right { get; set; }

        public double Top { get; set; }

        public int FlagWord { get; set; }

        public int NumDynAlts { get; set; }

        public int DynAltIndex { get; set; }

        public double Rotation { get; set; }

        public int DiskSplitIndex { get; set; }

        public int ol_flag { get; set; } // out/line flag word

        public int PiecingNum { get; set; } // used by piece mode to mark constructed pieces

        public int OrigBundleIndex { get; set; } // bundle index for permanent storage, used with continuous bundling

        /// <summary>
        /// Copies all fourteen properties. Center is rebuilt as a new point, so later changes to
        /// either header's center do not reach the other. A null argument or a null Center on it
        /// throws NullReferenceException.
        /// </summary>
        public MarkerCartoonHeaderBase(MarkerCartoonHeaderBase markerCartoonHeaderBase)
        {
            PieceIndex = markerCartoonHeaderBase.PieceIndex;
            SpnIndex = markerCartoonHeaderBase.SpnIndex;
            BundleIndex = markerCartoonHeaderBase.BundleIndex;
            Center = new MarkerXYPoint { X = markerCartoonHeaderBase.Center.X, Y = markerCartoonHeaderBase.Center.Y };
            Right = markerCartoonHeaderBase.Right;
            Top = markerCartoonHeaderBase.Top;
            FlagWord = markerCartoonHeaderBase.FlagWord;
            NumDynAlts = markerCartoonHeaderBase.NumDynAlts;
            DynAltIndex = markerCartoonHeaderBase.DynAltIndex;
            Rotation = markerCartoonHeaderBase.Rotation;
            DiskSplitIndex = markerCartoonHeaderBase.DiskSplitIndex;
            ol_flag = markerCartoonHeaderBase.ol_flag;
            PiecingNum = markerCartoonHeaderBase.PiecingNum;
            OrigBundleIndex = markerCartoonHeaderBase.OrigBundleIndex;
        }
    }
}
