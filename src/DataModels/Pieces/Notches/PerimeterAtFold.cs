/*
 * How a perimeter is treated at a fold; zero means undefined.
 */
namespace Talnonex.AccuMark.DataModels.Pieces.Notches
{
    public enum PerimeterAtFold
    {
        Undefined = 0,

        Cut = 1,

        Sew = 2,
    }
}
