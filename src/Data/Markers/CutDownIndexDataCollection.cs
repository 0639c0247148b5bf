/*
 * A BindingList of cut-down index records that adds nothing to the base list.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Markers
{
    public class CutDownIndexDataCollection : BindingList<CutDownIndexData>
    {
    }
}
