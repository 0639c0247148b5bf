/*
 * Turns a command list into drawable segments.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Talnonex.AccuMark.Data.Plots;
using Talnonex.AccuMark.Generics;

namespace Talnonex.AccuMark.Data.Plots
{
    /// <summary>
    /// Base type for plot commands.
    /// </summary>
    public abstract class PlotCommand : PropertyChangedNotifier
    {
        /// <summary>
        /// Walks the commands in order and carries the current tool, which starts as Pen, and line
        /// type, which starts as PlotSolid. Each geometry command becomes one PlotSegment holding
        /// its points and the tool and line type in effect at that moment. A tool or line-type
        /// command changes only segments that come after it. For example, [Geometry A, tool X, line
        /// type 3, Geometry B] gives A with Pen and PlotSolid, and B with X and 3. Point lists also
        /// pass on their Flags. An empty list returns an empty result.
        /// </summary>
        public static IList<ISegment<int>> CreateSegments( PlotCommandCollection commands )
        {
            Collection<ISegment<int>> results = new Collection<ISegment<int>>();
            ToolType tool = ToolType.Pen;
            LineType line = LineType.PlotSolid;
            foreach ( PlotCommand command in commands )
            {
                PlotGeometryCommand geometry = command as PlotGeometryCommand;
                if ( geometry != null )
                {
                    PlotSegment output = new PlotSegment();
                    foreach ( PlotPoint point in geometry.Points )
                    {
                        output.Points.Add( point );
                    }
                    output.LineType = line;
                    output.ToolType = tool;
                    PlotPointList pointList = command as PlotPointList;
                    if ( pointList != null )
                    {
                        output.Flags = pointList.Flags;
                    }
                    results.Add( output );
                }
                PlotToolCommand toolCommand = command as PlotToolCommand;
                if ( toolCommand != null )
                {
                    tool = toolCommand.Tool;
                }
                PlotLineTypeSel lineCommand = command as PlotLineTypeSel;
                if ( lineCommand != null )
                {
                    line = (LineType)lineCommand.Value;
                }
            }
            return results;
        }
    }
}
