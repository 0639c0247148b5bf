/*
 * Called from the Accept methods of DoubleTransform, MirrorTransform and OffsetTransform, each of
 * which calls the overload for its own type.
 */
using Talnonex.AccuMark.DataModels.Pieces.Transforms;

namespace Talnonex.AccuMark.DataModels.Pieces.Visitors
{
    public abstract class TransformVisitor
    {
        #region Methods
        #region public
        public abstract void Visit(DoubleTransform transform);
        public abstract void Visit(MirrorTransform transform);
        public abstract void Visit(OffsetTransform transform);
        #endregion
        #endregion
    }
}
