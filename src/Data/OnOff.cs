namespace Talnonex.AccuMark.Data
{
    /// <summary>
    /// Specifies "On" and "Off" values.
    /// </summary>
    public enum OnOff
    {
        /// <summary>
        /// On is 0, so a field that is never set reads On, not Off.
        /// </summary>
        On,
        Off,
    }
}
