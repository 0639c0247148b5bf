/*
 * Pairs two nested transforms; Accept calls only the visitor's DoubleTransform overload, so that
 * visitor must handle FirstTransform and SecondTransform itself.
 */
using Talnonex.AccuMark.DataModels.Pieces.Visitors;

namespace Talnonex.AccuMark.DataModels.Pieces.Transforms
{
    public class DoubleTransform : TransformBase
    {
        public DoubleTransform() : base(DerivedTransformType.Double) { }
        public override void Accept(TransformVisitor visitor)
        {
            visitor.Visit(this);
        }

        public TransformBase FirstTransform { get; set; }
        public TransformBase SecondTransform { get; set; }
    }
}
