/*
 * Represents a digitized piece as an ordered list of packets; both constructors leave the list
 * empty and ready to append to.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.DigitizedPieces
{
    public class DigitizedPiece : TalnonexData
    {
        public DigitizedPiece()
            : this(Notation.Unspecified)
        {
        }

        public DigitizedPiece(Notation notation)
        {
            Packets = new List<DigitizedPacket>();
        }

        public List<DigitizedPacket> Packets { get; set; }
    }
}
