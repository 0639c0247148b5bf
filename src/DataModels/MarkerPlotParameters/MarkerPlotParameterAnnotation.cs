/*
 * Annotation settings for a marker plot: marker and piece locations, bundle codes, a first bundle
 * string and five boolean flags. FirstBundle starts empty, not null, so it can be used as text
 * without a null check.
 */
namespace Talnonex.AccuMark.DataModels.MarkerPlotParameters
{
    public class MarkerPlotParameterAnnotation
    {
        public MarkerPlotParameterAnnotation()
        {
            FirstBundle = string.Empty;
        }

        public MarkerPlotParameterMarkerLocation MarkerLocation { get; set; }

        public bool AllPieces { get; set; }

        public MarkerPlotParameterPieceLocation PieceLocation { get; set; }

        public MarkerPlotParameterBundleCodes BundleCodes { get; set; }

        public string FirstBundle { get; set; }

        public bool UseScale { get; set; }

        public bool PdsPiece { get; set; }

        public bool BundlePrompt { get; set; }

        public bool ContinuousBundling { get; set; }
    }
}
