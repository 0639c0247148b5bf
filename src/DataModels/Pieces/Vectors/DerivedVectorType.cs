namespace Talnonex.AccuMark.DataModels.Pieces.Vectors
{
    /// <summary>
    /// Represents the way a vector was created
    /// </summary>
    public enum DerivedVectorType
    {
        /// <example>Originating point + ADS = 45 + Destination point</example>
        PointAngle = 0,

        /// <example>Originating point + Destination point</example>
        TwoPoint = 1,
    }
}
