/*
 * Piece-plot enums for annotation, job creation, size selection and title block location.
 */
namespace Talnonex.AccuMark.DataModels.PiecePlotParameters {
    public enum PiecePlotParameterPieceAnnotation {
        Center,
        Grain
    }

    public enum PiecePlotParameterPlotJobCreation {
        Single,
        Nest
    }

    public enum PiecePlotParameterSizeType {
        All,
        Smallest,
        Largest,
        Base,
        Breaks,
        UserSpecified
    }

    /// <summary>
    /// The order differs from PiecePlotEnvironmentTitleBlockLocation, where TopLeft is 0. A numeric
    /// cast from that type therefore turns TopLeft (0) into BottomLeft.
    /// </summary>
    public enum PiecePlotParameterTitleBlockLocation {
        BottomLeft,
        TopLeft,
        BottomRight,
        TopRight
    }
}
