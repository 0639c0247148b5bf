namespace Talnonex.AccuMark.DataModels.Pieces.Transforms
{
    /// <summary>
    /// There are three TransformTypes
    /// available for Transforms of any piece type.
    /// </summary>
    public enum DerivedTransformType
    {
        /// <summary>
        /// Values are explicit; adding a member also makes the summary's count wrong.
        /// </summary>
        Offset = 0,

        Mirror = 1,

        Double = 2,
    }
}
