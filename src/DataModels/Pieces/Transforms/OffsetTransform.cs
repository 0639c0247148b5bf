/*
 * Offset transform with separate start and end values; Accept calls the visitor's OffsetTransform
 * overload.
 */
using Talnonex.AccuMark.DataModels.Pieces.Visitors;

namespace Talnonex.AccuMark.DataModels.Pieces.Transforms
{
    public class OffsetTransform : TransformBase
    {
        public OffsetTransform() : base(DerivedTransformType.Offset) { }
        public override void Accept(TransformVisitor visitor)
        {
            visitor.Visit(this);
        }

        /// <summary>
        /// Stored as given; nothing here checks range or order between StartOffset and EndOffset.
        /// </summary>
        public double StartOffset { get; set; }
        public double EndOffset { get; set; }
    }
}
