namespace Talnonex.AccuMark.DataModels.Pieces
{
    /// <summary>
    /// This class is intended to provide a way of
    /// keeping track of the many boolean flags used
    /// with pieces.
    /// Many of the flags set in C++ code are not manipulated
    /// by accessing them directly here, but rather by further
    /// information found in the C++ piece code.
    /// </summary>
    public class PieceFlags
    {
        /// Indicator of valid piece  
        public bool Valid
        {
            // Defaults to false, so a newly created PieceFlags marks the piece as not valid until
            // a caller sets this.
            get; set;
        }
        /// Style anchor locked
        public bool Lock
        {
            get; set;
        }
        /// Indicator that spec rules are different
        public bool NotStored
        {
            get; set;
        }
        /// used for select the first point after a symbol
        public bool IntermediateSymbols
        {
            get; set;
        }
        /// Is it a new piece?
        public bool NewPiece
        {
            get; set;
        }
        /// Undo ok
        public bool UndoOk
        {
            get; set;
        }
        /// fixture rotation
        public bool FRotation
        {
            get; set;
        }
        /// Style piece
        public bool StylePiece
        {
            get; set;
        }
        /// Current piece indicator
        public bool CurrentPiece
        {
            // This is a plain per-instance value. Nothing here keeps only one piece marked current
            // at a time.
            get; set;
        }
        /// Hidden piece
        public bool Hidden
        {
            // This is separate from SeamFlags.Hidden. Hiding a piece here leaves the flags on its
            // seams unchanged.
            get; set;
        }
        /// Fix seam corners during copy
        public bool FixSeamCorner
        {
            get; set;
        }
        /// Undo piece
        public bool UndoPiece
        {
            get; set;
        }
        /// insert rule in the bank. Used for x axis mirror
        public bool InsertRuleAtIntersection
        {
            get; set;
        }
        /// don't adjust rules for the destination piece
        public bool DontAdjustRules
        {
            // This is independent of ForceAdjustRules below. This class lets both be true at once
            // and does not choose between them.
            get; set;
        }
        /// adjust rule even if the shrink or the grow didn't chnage
        public bool ForceAdjustRules
        {
            get; set;
        }
        /// flag indicate moving end points during shrink operations,used for bank grading only
        public bool MoveEndPoints
        {
            get; set;
        }
        /// tells the piece is modified    
        public bool Modified
        {
            get; set;
        }
        //////  Loading piece    
        public bool Loading
        {
            get; set;
        }
        /// Exploded Nest Flag
        public bool ExplodedNest
        {
            get; set;
        }
        /// Used when altering a piece to the smooth points.
        public bool AlteringPiece
        {
            get; set;
        }
        /// Disable collision checking for this piece.
        public bool DisableStacking
        {
            get; set;
        }
        /// Piece is a graded size.
        public bool GradedSize
        {
            get; set;
        }
    }
}
