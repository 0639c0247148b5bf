/*
 * Abstract visitor with a Visit overload for each of seven notch types; concrete subclasses must
 * implement all of them, and adding one here breaks existing subclasses until they do.
 */
using Talnonex.AccuMark.DataModels.Pieces.Notches;

namespace Talnonex.AccuMark.DataModels.Pieces.Visitors
{
    public abstract class NotchVisitor
    {
        #region Methods
        #region public
        public abstract void Visit(CornerNotch notch);
        public abstract void Visit(DartNotch notch);
        public abstract void Visit(IntersectionNotch notch);
        public abstract void Visit(PleatNotch notch);
        public abstract void Visit(ReferenceNotch notch);
        public abstract void Visit(SimpleNotch notch);
        public abstract void Visit(VectorNotch notch);
        #endregion
        #endregion
    }
}
