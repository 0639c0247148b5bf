/*
 * Pairs a bite number with a sequence number for cut ordering; both start at zero.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerCutSequence
    {
        public MarkerCutSequence()
        {
            BiteNumber = 0;
            SequenceNumber = 0;
        }

        public int BiteNumber { get; set; }

        public int SequenceNumber { get; set; }
    }
}
