using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Markers
{
	/// <summary>
	/// Represents a collection of perimeter points.
	/// </summary>
	public class PerimeterPointCollection : BindingList<PerimeterPoint>
	{
	}
}
