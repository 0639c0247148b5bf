using System;

namespace Talnonex.AccuMark.Data.Plots {
    /// <summary>
    /// Class PlotPoint.
    /// Implements the <see cref="Talnonex.AccuMark.Generics.Point{System.Int32}" />
    /// </summary>
    /// <seealso cref="Talnonex.AccuMark.Generics.Point{System.Int32}" />
    public class PlotPoint : Generics.Point<Int32> {
        #region Ctor/Dtor

        /// <summary>
        /// Initializes a new instance of the <see cref="PlotPoint"/> class.
        /// </summary>
        public PlotPoint() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlotPoint"/> class.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        public PlotPoint(Int32 x, Int32 y) : base(x,y) { }

        #endregion
    }
}
