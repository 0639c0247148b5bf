/*
 * Groups the cut option flags, the file format, two slow-velocity settings and three distances
 * used by cut parameters. The constructor creates both velocity objects, so they start non-null.
 */
namespace Talnonex.AccuMark.DataModels.CutParameters
{
    public class CutParameterCutOptions
    {
        public CutParameterCutOptions()
        {
            // Built here so callers can set values on them directly without a null check.
            CutSegmentsSlow = new CutParameterVelocity();
            CutSmallSlow = new CutParameterVelocity();
        }

        public bool BidirectionalCut { get; set; }

        public bool BidirectionalCutMirror { get; set; }

        public bool CutSmallFirst { get; set; }

        public bool CutNetParts { get; set; }

        public bool Automatch { get; set; }

        public bool NoOvercutOpenInternals { get; set; }

        public bool BestStart { get; set; }

        public CutParameterFileFormat FileFormat { get; set; }

        public CutParameterVelocity CutSmallSlow { get; set; }

        public CutParameterVelocity CutSegmentsSlow { get; set; }

        public double MaximumMove { get; set; }

        public double EdgeTolerance { get; set; }

        public double FoldOvercut { get; set; }
    }
}
