/*
 * Base for transforms: subclasses pass their kind tag to the constructor and implement Accept so a
 * TransformVisitor reaches the overload for their concrete type.
 */
using Talnonex.AccuMark.DataModels.Pieces.Visitors;

namespace Talnonex.AccuMark.DataModels.Pieces.Transforms
{
    public abstract class TransformBase 
    {
        public abstract void Accept(TransformVisitor visitor);

        #region Constructors
        public TransformBase(DerivedTransformType type)
        {
            DerivedType = type;
        }
        #endregion
        #region Properties
        public DerivedTransformType DerivedType { get; set; }
        #endregion
    }
}
