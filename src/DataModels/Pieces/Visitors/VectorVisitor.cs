/*
 * Called from VectorTwoPoint.Accept and VectorPointAngle.Accept, each of which calls the Visit
 * overload for its own type.
 */
using Talnonex.AccuMark.DataModels.Pieces.Vectors;

namespace Talnonex.AccuMark.DataModels.Pieces.Visitors
{
    public abstract class VectorVisitor
    {
        #region Methods
        #region public

        public abstract void Visit(VectorTwoPoint curve);
        public abstract void Visit(VectorPointAngle curve);

        #endregion
        #endregion
    }
}
