namespace Talnonex.AccuMark.Data.Alterations
{
    /// <summary>
    /// Specifies the type of alteration to perform on a point
    /// in a piece.
    /// </summary>
    public enum AlterationType
    {
        /// <summary>
        /// Rotate the alteration point in a counter-clockwise fashion and
        /// move the interpolation point, a maximum of 90 degrees around
        /// the alteration point.
        /// </summary>
        CounterClockwiseNoExtension = 0,

        /// <summary>
        /// Rotate the alteration point in a counter-clockwise fashion.  Each
        /// of the interpolation points will rotate a maximum of 90 degrees
        /// around their respective alteration points.  There is no friction
        /// checking by this alteration.
        /// </summary>
        CounterClockwiseExtension = 1,

        /// <summary>
        /// Rotate the alteration point in a clockwise fashion and move
        /// the interpolation point a maximum of 90 degrees around the
        /// alteration point.
        /// </summary>
        ClockwiseNoExtension = 2,

        /// <summary>
        /// Rotate the alteration point in a clockwise fashion.  Each of
        /// the interpolation points will rotate a maximum of 90 degrees
        /// around their respective alteration points.  There is no
        /// friction checking by this alteration.
        /// </summary>
        ClockwiseExtension = 3,

        /// <summary>
        /// Move the alteration point in the x and/or y directions.
        /// </summary>
        XYMove = 4
    }
}
