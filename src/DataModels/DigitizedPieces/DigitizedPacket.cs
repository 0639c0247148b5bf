/*
 * One digitized packet: a token value, integer X and Y coordinates and a new-line byte.
 */
namespace Talnonex.AccuMark.DataModels.DigitizedPieces
{
    public class DigitizedPacket
    {
        public TokenValue TokenValue { get; set; }

        public int XCoord { get; set; }

        public int YCoord { get; set; }

        public byte NewLine { get; set; }
    }
}
