using System;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Models {

    /// <summary>
    /// Collection class for model options
    /// </summary>
    [Serializable]
    public class ModelOptionCollection : BindingList<ModelOption> {
    }
}
