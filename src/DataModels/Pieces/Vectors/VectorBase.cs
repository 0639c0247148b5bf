/*
 * Base for vectors: an integer id and a kind tag are both set at construction, and subclasses
 * implement Accept to reach their own VectorVisitor overload.
 */
using Talnonex.AccuMark.DataModels.Pieces.Visitors;


namespace Talnonex.AccuMark.DataModels.Pieces.Vectors
{
    public abstract class VectorBase
    {
        public abstract void Accept(VectorVisitor visitor);

        #region Constructors
        public VectorBase(int uniqueId, DerivedVectorType derivedType)
        {
            UniqueId = uniqueId;
            DerivedType = derivedType;
        }
        #endregion

        #region Properties
        public int UniqueId { get; set; }
        public DerivedVectorType DerivedType { get; set; }
        #endregion
    }
}
