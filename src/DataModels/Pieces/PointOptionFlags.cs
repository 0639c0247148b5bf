namespace Talnonex.AccuMark.DataModels.Pieces
{
    /// <summary>
    /// Describes that a point function as a certain kind of point,
    /// which can mean that it might have been edited in a certain
    /// way or serialized out in a certain way.
    /// </summary>
    public class PointOptionFlags
    {
        #region Fields
        #region public
        /// <summary>
        /// Use alternate start point.
        /// </summary>
        public bool AltStart
        {
            // With no constructor, every flag in this class starts false, so a new instance marks
            // the point as none of these kinds.
            get;
            set;
        }
        /// <summary>
        /// Used for plunge and lift in machine.
        /// </summary>
        public bool LiftAndPlunge
        {
            get;
            set;
        }
        /// <summary>
        /// Used for Marker and Auto-placement programs.
        /// </summary>
        public bool Stack
        {
            get;
            set;
        }
        /// <summary>
        /// Facing on next edge.
        /// </summary>
        public bool Facing
        {
            get;
            set;
        }
        /// <summary>
        /// Fixed next point.
        /// </summary>
        public bool FixedNext
        {
            // FixedNext and FixedPrev are stored separately, so a point can be fixed on both
            // sides, one side, or neither.
            get;
            set;
        }
        /// <summary>
        /// Fixed previous point.
        /// </summary>
        public bool FixedPrev
        {
            get;
            set;
        }
        /// <summary>
        /// Avgerage sizes.
        /// </summary>
        public bool AverageRule
        {
            get;
            set;
        }
        /// <summary>
        /// Fill in a portion of hole end.
        /// </summary>
        public bool BlockBuffer
        {
            // This only marks the point. The matching end is the separate BlockBufferEnd flag, and
            // nothing here keeps the two paired.
            get;
            set;
        }
        /// <summary>
        /// Where the start the next segment.
        /// </summary>
        public bool Entry
        {
            get;
            set;
        }
        /// <summary>
        /// Flag indicates turn off smoothing operation.
        /// </summary>
        public bool NoSmoothing
        {
            // NoSmoothing and ForceSmooth are independent. This class allows both to be true
            // together and leaves the choice to whoever reads them.
            get;
            set;
        }
        /// <summary>
        /// Flag indicates to force smoothing operations.
        /// </summary>
        public bool ForceSmooth
        {
            get;
            set;
        }
        /// <summary>
        /// Used to do the right rule transition.
        /// </summary>
        public bool Transition
        {
            get;
            set;
        }
        /// <summary>
        /// End of block buffer.
        /// </summary>
        public bool BlockBufferEnd
        {
            get;
            set;
        }
        /// <summary>
        /// Corner point.
        /// </summary>
        public bool CornerPt
        {
            get;
            set;
        }
        /// <summary>
        /// This flag is maintained within the context of the corner correction.
        /// </summary>
        public bool CornerNotchPt
        {
            get;
            set;
        }
        /// <summary>
        /// Multiple marker pattern name.
        /// </summary>
        public bool MtmPastePt
        {
            get;
            set;
        }
        /// <summary>
        /// The first dart point.
        /// </summary>
        public bool FirstDartPoint
        {
            // FirstDartPoint, LastDartPoint and TipDartPoint are independent flags. Nothing here
            // limits a point to one dart role.
            get;
            set;
        }
        /// <summary>
        /// Last dart point.
        /// </summary>
        public bool LastDartPoint
        {
            get;
            set;
        }
        /// <summary>
        /// Tip dart.
        /// </summary>
        public bool TipDartPoint
        {
            get;
            set;
        }
        /// <summary>
        /// Dart fold first point.
        /// </summary>
        public bool DartFoldFirstPoint
        {
            get;
            set;
        }
        /// <summary>
        /// Dart fold last point.
        /// </summary>
        public bool DartFoldLastPoint
        {
            get;
            set;
        }
        /// <summary>
        /// Pds text default size.
        /// </summary>
        public bool PdsTextDefaultSize
        {
            get;
            set;
        }
        /// <summary>
        /// Dart notch point.
        /// </summary>
        public bool DartNotchPt
        {
            get;
            set;
        }
        /// <summary>
        /// Flag for temp work point.
        /// </summary>
        public bool ProcessedTempNotchPt
        {
            // Like InterPptTemp, CornerNotchTemp, TempIntersectionNotchPt and TempSmoothPoint,
            // this stays set until a caller clears it. Nothing here resets it.
            get;
            set;
        }
        /// <summary>
        /// Reference notch point.
        /// </summary>
        public bool ReferenceNotchPt
        {
            get;
            set;
        }
        /// <summary>
        /// Intersection notch point.
        /// </summary>
        public bool IntersectionNotchPt
        {
            get;
            set;
        }
        /// <summary>
        /// Group notch point.
        /// </summary>
        public bool GroupNotchPt
        {
            get;
            set;
        }
        /// <summary>
        /// Flag for slow cutting.
        /// </summary>
        public bool CuttingSlow
        {
            // Marks where slow cutting begins. CuttingSlowEnd is a separate flag that is set
            // independently.
            get;
            set;
        }
        /// <summary>
        /// End of slow cutting.
        /// </summary>
        public bool CuttingSlowEnd
        {
            get;
            set;
        }
        /// <summary>
        /// Rotation.
        /// </summary>
        public bool Rotation
        {
            get;
            set;
        }
        /// <summary>
        /// When after fold point inserted into the piece.
        /// </summary>
        public bool NewAfoldPt
        {
            get;
            set;
        }
        /// <summary>
        /// Fold point.
        /// </summary>
        public bool FoldPt
        {
            // This is independent of NewAfoldPt, so a point can carry either, both or neither.
            get;
            set;
        }
        /// <summary>
        /// Opposite rule.
        /// </summary>
        public bool OppositeRule
        {
            get;
            set;
        }
        /// <summary>
        /// Dart point.
        /// </summary>
        public bool DartPt
        {
            get;
            set;
        }
        /// <summary>
        /// In text nothc, skip angle.
        /// </summary>
        public bool NotchBasePt
        {
            get;
            set;
        }
        /// <summary>
        /// Curve point.
        /// </summary>
        public bool CurvePt
        {
            get;
            set;
        }
        /// <summary>
        /// Point in intersection point after GR-LIKE
        /// </summary>
        public bool GrlikeIntPt
        {
            get;
            set;
        }
        /// <summary>
        /// Refrence pont for curves.
        /// </summary>
        public bool CurvlenrefPt
        {
            get;
            set;
        }
        /// <summary>
        /// Stop suppression on adjustment procress.
        /// </summary>
        public bool OptStopPt
        {
            get;
            set;
        }
        /// <summary>
        /// Intersection point flag.
        /// </summary>
        public bool InterPptBeg
        {
            // InterPptBeg and InterPptEnd are separate values. Setting one does not set or clear
            // the other.
            get;
            set;
        }
        /// <summary>
        /// pivot point ends.
        /// </summary>
        public bool InterPptEnd
        {
            get;
            set;
        }
        /// <summary>
        /// Temp flag used as function parameters. Like SMOOT_START_FOR_DART,which
        /// is a temporary point before curve fitting.
        /// </summary>
        public bool InterPptTemp
        {
            get;
            set;
        }
        /// <summary>
        /// Point signals that seam line should be separated there due to S 1 D operation.
        /// </summary>
        public bool SplitLinePoint
        {
            get;
            set;
        }
        /// <summary>
        /// Temporary corner notch.
        /// </summary>
        public bool CornerNotchTemp
        {
            get;
            set;
        }
        /// <summary>
        /// Zero grade.
        /// </summary>
        public bool ZeroGrowth
        {
            get;
            set;
        }
        /// <summary>
        /// Mark.
        /// </summary>
        public bool MarkFlag
        {
            get;
            set;
        }
        /// <summary>
        /// Tempoary intersection notch.
        /// </summary>
        public bool TempIntersectionNotchPt
        {
            get;
            set;
        }
        /// <summary>
        /// Flag to indicate this is first corner notch point in case corner
        /// flag and notch point flag both exist. This is used to tell if the corner
        /// notch group is from a corner or from notch group. Notch group is defined as
        /// a group of notches near each other. Corner notch groups are forced to be moved with
        /// corner grade rule.
        /// </summary>
        public bool FirstCornerNotch
        {
            get;
            set;
        }
        /// <summary>
        /// Same as FirstCornerNotch.
        /// </summary>
        public bool LastCornerNotch
        {
            // Although its description matches FirstCornerNotch, this is a separately stored
            // value. Setting one leaves the other as it was.
            get;
            set;
        }
        /// <summary>
        /// Pleat notch point.
        /// </summary>
        public bool PleatNotchPoint
        {
            get;
            set;
        }
        /// <summary>
        /// Flag to tell temp smooth point.
        /// </summary>
        public bool TempSmoothPoint
        {
            get;
            set;
        }
        /// <summary>
        /// Flag to remove point or not.
        /// </summary>
        public bool RemovePoint
        {
            // Setting this only records the request. The property has no side effect and removes
            // nothing by itself.
            get;
            set;
        }
        /// <summary>
        /// Flag to remove notch options or not.
        /// </summary>
        public bool RemoveNotchOpts
        {
            // This is separate from RemovePoint, so notch options can be marked for removal while
            // the point itself is kept.
            get;
            set;
        }
        #endregion
        #endregion
    }
}
