/*
 * Abstract visitor with Visit overloads for the two point types; concrete subclasses must
 * implement both.
 */
using Talnonex.AccuMark.DataModels.Pieces.Points;

namespace Talnonex.AccuMark.DataModels.Pieces.Visitors
{
    public abstract class PointVisitor
    {
        #region Methods
        #region public

        public abstract void Visit(AccuMarkPoint point);
        public abstract void Visit(NormalPoint point);

        #endregion
        #endregion
    }
}
