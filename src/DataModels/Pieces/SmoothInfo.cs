using System;

namespace Talnonex.AccuMark.DataModels.Pieces
{
    /// <summary>
    /// A plain settings holder with no range checks, so Angle, MinDistanceBetween and MinPoints
    /// accept zero or negative values as given.
    /// </summary>
    public class SmoothInfo
    {
        #region Enumerations
        /// <summary>
        /// A new SmoothInfo defaults Type to AccuMarkChordHeight, the first member, with value 0.
        /// </summary>
        public enum SmoothType
        {
            /// <summary>
            /// Smooth Type - AccuMark Chord Height.
            /// </summary>
            AccuMarkChordHeight,
            /// <summary>
            /// Smooth Type - AccuMark Angle Checking.  
            /// </summary>
            AccuMarkAngleCheck,
            /// <summary>
            /// Smooth Type - Bezier.  
            /// </summary>
            Bezier
        }
        #endregion
        #region Properties
        /// <summary>
        /// The type of smooth.
        /// </summary>
        public SmoothType Type { get; set; }
        /// <summary>
        /// The smooth angle.
        /// </summary>
        public double Angle { get; set; }
        /// <summary>
        /// The minimum distance between smooth points.
        /// </summary>
        public double MinDistanceBetween { get; set; }
        /// <summary>
        /// The minimum points between collinear points.
        /// </summary>
        public int MinPoints { get; set; }
        #endregion
    }
}
