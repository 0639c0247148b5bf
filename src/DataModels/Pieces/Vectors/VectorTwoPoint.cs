/*
 * Vector given by two points; the constructor tags it as TwoPoint with the given id, and Accept
 * calls the visitor's VectorTwoPoint overload.
 */
using Talnonex.AccuMark.DataModels.Pieces.Points;
using Talnonex.AccuMark.DataModels.Pieces.Visitors;
using System.Windows;

namespace Talnonex.AccuMark.DataModels.Pieces.Vectors
{
    public class VectorTwoPoint : VectorBase
    {
        public VectorTwoPoint(int uniqueId) : base(uniqueId, DerivedVectorType.TwoPoint) { }
        public override void Accept(VectorVisitor visitor)
        {
            visitor.Visit(this);
        }

        public PointBase FirstPoint { get; set; }
        public PointBase SecondPoint { get; set; }
    }
}
