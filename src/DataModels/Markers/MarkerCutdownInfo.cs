/*
 * Holds bundle numbers and piece indexes as two integer lists, both starting empty.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerCutdownInfo
    {
        public MarkerCutdownInfo()
        {
            Bundle = new List<int>();
            PieceIndex = new List<int>();
        }

        /// <summary>
        /// Derived from Bundle.Count, so it always matches the list; a null Bundle makes this
        /// throw.
        /// </summary>
        public int NumBundles { get { return Bundle.Count; } }

        public List<int> Bundle { get; set; }

        public List<int> PieceIndex { get; set; }
    }
}
