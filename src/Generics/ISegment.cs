using System;
using System.Collections.Generic;

using Talnonex.AccuMark.Data;

namespace Talnonex.AccuMark.Generics
{
    public interface ISegment<T>
    {
        #region Properties

        IList<IPoint<T>> Points { get; }

        IBoundingBox<T> BoundingBox { get; }

        /// <summary>
        /// Gets/set the line type.
        /// </summary>
        LineType LineType { get; set; }

        /// <summary>
        /// Gets/sets the tool type.
        /// </summary>
        ToolType ToolType { get; set; }

        /// <summary>
        /// Gets/sets the flags.
        /// </summary>
        int Flags { get; set; }

        #endregion
    }
}
