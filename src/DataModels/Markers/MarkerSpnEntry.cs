/*
 * Per-SPN settings in a marker: piece name and category, annotation, lay limit and block buffer
 * indexes, block buffer rule, flip code, rotation, major flag, matching flags and fabric types.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerSpnEntry
    {
        public MarkerSpnEntry()
        {
            // Indexes and numbers start at zero, MajorPiece false and FabricType empty; PieceName
            // and CategoryString stay null.
            AnnotationIndex = 0;
            LaylimitIndex = 0;
            BlockBufferIndex = 0;
            BlockBufferRule = 0;
            FlipCode = 0;
            RotationAmount = 0;
            MajorPiece = false;
            MatchingFlags = 0;
            FabricType = new List<string>();
        }

        public string PieceName { get; set; }

        public string CategoryString { get; set; }

        public int AnnotationIndex { get; set; }

        public int LaylimitIndex { get; set; }

        public int BlockBufferIndex { get; set; }

        public int BlockBufferRule { get; set; }

        public int FlipCode { get; set; }

        public double RotationAmount { get; set; }

        public bool MajorPiece { get; set; }

        public int MatchingFlags { get; set; }

        public List<string> FabricType { get; set; }
    }
}
