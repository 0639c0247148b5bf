namespace Talnonex.AccuMark.Data
{
    /// <summary>
    /// The supported marker making methods.
    /// </summary>
    public enum MarkerMethodType
    {
        /// <summary>
        /// None is 0, so an unset field means no marker method.
        /// </summary>
        None = 0,
        Med = 1,
        Auto = 2,
        Lay = 3,
        Anst = 4,
    }
}
