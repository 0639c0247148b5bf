/*
 * Mirror transform described by a vector; Accept calls the visitor's MirrorTransform overload,
 * which receives the concrete type and can read Vector without casting.
 */
using Talnonex.AccuMark.DataModels.Pieces.Visitors;
using Talnonex.AccuMark.DataModels.Pieces.Vectors;

namespace Talnonex.AccuMark.DataModels.Pieces.Transforms
{
    public class MirrorTransform : TransformBase
    {
        public MirrorTransform() : base(DerivedTransformType.Mirror) { }
        public override void Accept(TransformVisitor visitor)
        {
            visitor.Visit(this);
        }

        public VectorBase Vector { get; set; }
    }
}
