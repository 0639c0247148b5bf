using System;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.LayLimits {

    /// <summary>
    /// Collection class for lay limit entries.
    /// </summary>
    [Serializable]
    public class LayLimitEntryCollection : BindingList<LayLimitEntry> {
    }
}
