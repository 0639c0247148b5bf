namespace Talnonex.AccuMark.DataModels.Pieces
{
    /// <summary>
    /// This class is intended to provide a way of
    /// keeping track of the major flags used
    /// with seams.
    /// </summary>
    public class SeamFlags
    {
        #region Fields
        #region public
        /// <summary>
        /// Seam is present.
        /// </summary>
        public bool Present
        {
            // All flags start false, so a new SeamFlags describes a seam that is not present.
            get; set;
        }
        /// <summary>
        /// Seam is swapped.
        /// </summary>
        public bool Swapped
        {
            // Swapped and NeedsSwap are independent. Setting NeedsSwap performs no swap and does
            // not change Swapped.
            get; set;
        }
        /// <summary>
        /// Seam needs to be updated.
        /// </summary>
        public bool NeedsUpdate
        {
            get; set;
        }
        /// <summary>
        /// Corners are active.
        /// </summary>
        public bool CornersActive
        {
            get; set;
        }
        /// <summary>
        /// Seam is positive.
        /// </summary>
        public bool Positive
        {
            // Positive and Negative are two separate booleans rather than one sign. This class
            // allows both, or neither, to be true.
            get; set;
        }
        /// <summary>
        /// Seam is negative.
        /// </summary>
        public bool Negative
        {
            get; set;
        }
        /// <summary>
        /// Seam is ads digitized cut. application specified.
        /// </summary>
        public bool AdsDigitizedCut
        {
            get; set;
        }
        /// <summary>
        /// TRUE means the first line of the grade is shorter than the other line.
        /// </summary>
        public bool Uneven
        {
            get; set;
        }
        /// <summary>
        /// Seam has been clipped.
        /// </summary>
        public bool Clipped
        {
            get; set;
        }
        /// <summary>
        /// Seam is hidden.
        /// </summary>
        public bool Hidden
        {
            // This is separate from HideSeamButton and from PieceFlags.Hidden. Each one is set on
            // its own.
            get; set;
        }
        /// <summary>
        /// Sever the seam.
        /// </summary>
        public bool Severed
        {
            get; set;
        }
        /// <summary>
        /// Seam needs to be swapped.
        /// </summary>
        public bool NeedsSwap
        {
            get; set;
        }
        /// <summary>
        /// Seam has extra.
        /// </summary>
        public bool RemoveExtensions
        {
            get; set;
        }
        /// <summary>
        /// Force update on a severed seam.
        /// </summary>
        public bool ForceUpdate
        {
            // This is kept apart from NeedsUpdate. Setting ForceUpdate does not set NeedsUpdate.
            get; set;
        }
        /// <summary>
        /// During a rule move, don't move a grade seam line that is exactly equal
        /// to the grade sizes being moved.
        /// </summary>
        public bool AdjustSeamGrading
        {
            get; set;
        }
        /// <summary>
        /// Hide the seam button.
        /// </summary>
        public bool HideSeamButton
        {
            get; set;
        }
        /// <summary>
        /// Flag to copy grade rules from appropriate source. Easier here than in other
        /// "mirror" code section.
        /// </summary>
        public bool CopyGradeRules
        {
            get; set;
        }
        #endregion
        #endregion
    }
}
