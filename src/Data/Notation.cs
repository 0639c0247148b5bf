namespace Talnonex.AccuMark.Data
{
    /// <summary>
    /// Defines the type of measurement system.
    /// </summary>
    public enum Notation
    {
        /// <summary>
        /// A metric measurement system.
        /// </summary>
        Metric = 0,

        /// <summary>
        /// An imperial measurement system.
        /// </summary>
        Imperial = 1
    }
}
