/*
 * Holds a lay limit set: fabric spread and bundling settings, a per-model bundling flag and the
 * ordered list of entries. Both constructors start with an empty entry list.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.LayLimits
{
    public class LayLimit : TalnonexData
    {
        public LayLimit()
            : this(Notation.Unspecified)
        {
        }

        public LayLimit(Notation notation)
        {
            Entries = new List<LayLimitEntry>();
        }

        public LayLimitFabricSpread FabricSpread { get; set; }

        public LayLimitBundling Bundling { get; set; }

        public List<LayLimitEntry> Entries { get; set; }

        public bool UseBundlingPerModel { get; set; }
    }
}
