/*
 * Vector defined by a curve, a point and an angle; the constructor tags it as PointAngle with the
 * given id, and Accept calls the visitor's VectorPointAngle overload.
 */
using Talnonex.AccuMark.DataModels.Pieces.Curves;
using Talnonex.AccuMark.DataModels.Pieces.Points;
using Talnonex.AccuMark.DataModels.Pieces.Visitors;
using System.Windows;

namespace Talnonex.AccuMark.DataModels.Pieces.Vectors
{
    public class VectorPointAngle : VectorBase
    {
        public VectorPointAngle(int uniqueId) : base(uniqueId, DerivedVectorType.PointAngle) { }
        public override void Accept(VectorVisitor visitor)
        {
            visitor.Visit(this);
        }

        public CurveBase Curve { get; set; }
        public PointBase Point { get; set; }
        public double Angle { get; set; }
    }
}
