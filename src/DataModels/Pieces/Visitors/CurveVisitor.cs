/*
 * Abstract visitor with one Visit overload for each of the two curve types; subclasses must
 * implement both.
 */
using Talnonex.AccuMark.DataModels.Pieces.Curves;

namespace Talnonex.AccuMark.DataModels.Pieces.Visitors
{
    public abstract class CurveVisitor
    {
        #region Methods
        #region public

        public abstract void Visit(AccuMarkCurve curve);
        public abstract void Visit(BSplineCurve curve);

        #endregion
        #endregion
    }
}
