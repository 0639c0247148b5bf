/*
 * Holds a piece's mirror state and its named positions, both given starting values by the
 * constructor.
 */
using Talnonex.AccuMark.DataModels.Pieces.NamedPositions;
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.Pieces
{
    public class Transform
    {
        public Transform()
        {
            PieceMirrorStatus = PieceMirrorStatus.NonMirrored;
            // Starts as an empty list rather than null, so callers can add positions without a
            // null check.
            NamedPositions = new List<NamedPosition>();
        }
        public PieceMirrorStatus PieceMirrorStatus { get; set; }
        public List<NamedPosition> NamedPositions { get; set; }
    }
}
