/*
 * Declares one abstract Visit overload for each corner type, nineteen in all, so any concrete
 * subclass must supply a handler for every one of them.
 */
using Talnonex.AccuMark.DataModels.Pieces.Corners;

namespace Talnonex.AccuMark.DataModels.Pieces.Visitors
{
    public abstract class CornerVisitor
    {
        #region Methods
        #region public
        /// <summary>
        /// The compiler picks an overload from the argument's static type, so a corner held only
        /// through a base-type reference cannot be passed here directly. Adding a corner type here
        /// forces every existing visitor subclass to implement the new overload before it compiles.
        /// </summary>
        public abstract void Visit(CurvedIntersection corner);
        public abstract void Visit(DoubleMiterCorner corner);
        public abstract void Visit(EnvelopeCorner corner);
        public abstract void Visit(FrameCorner corner);
        public abstract void Visit(ManualCorner corner);
        public abstract void Visit(MatchSeamCorner corner);
        public abstract void Visit(MatchSquareCorner corner);
        public abstract void Visit(MirrorCorner corner);
        public abstract void Visit(MiteredCorner corner);
        public abstract void Visit(PerpendicularCorner corner);
        public abstract void Visit(RegularCorner corner);
        public abstract void Visit(NubExtendedCorner corner);
        public abstract void Visit(SlantCorner corner);
        public abstract void Visit(StepBisectorCorner corner);
        public abstract void Visit(StepOrthogonalCorner corner);
        public abstract void Visit(StepSlantCorner corner);
        public abstract void Visit(TabCorner corner);
        public abstract void Visit(TurnbackCorner corner);
        public abstract void Visit(VoidCorner corner);
        #endregion
        #endregion
    }
}
