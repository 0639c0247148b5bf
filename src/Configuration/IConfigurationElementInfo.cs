namespace Talnonex.AccuMark.Configuration
{
    /// <summary>
    /// Provides an interface to allow copying of values
    /// between implementers.
    /// </summary>
    public interface IConfigurationElementInfo
    {
        /// <summary>
        /// Both members are read-write so one implementer's pair can be assigned onto another.
        /// </summary>
        string Name { get; set;}
        string Value { get; set;}
    }
}
