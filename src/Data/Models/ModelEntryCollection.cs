using System;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Models {

    /// <summary>
    /// Collection class for a model's option entries.
    /// </summary>
    [Serializable]
    public class ModelEntryCollection : BindingList<ModelEntry> {
    }
}
