/*
 * Holds annotation data as an Annotation with a list of AnnotationEntry records, each naming a
 * category group, a category and a format string; the constructors only create the empty list and
 * set each new entry's Id to -1.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.Annotations
{
    public class Annotation : TalnonexData
    {
        #region Constructors
        public Annotation() : this(Notation.Unspecified) {  }

        public Annotation(Notation notation)
        {
            Entries = new List<AnnotationEntry>();
        }

        #endregion
        #region Properties

        public List<AnnotationEntry> Entries { get; set; }

        #endregion
    }

    public class AnnotationEntry : ITalnonexDataOrderedElement
    {
        #region Constructors

        public AnnotationEntry()
        {
            Id = -1;
        }

        #endregion
        #region Properties
        public int Id { get; set; }
        public AnnotationEntryCategoryGroup CategoryGroup { get; set; }
        public string Category { get; set; }
        public string Format { get; set; }
        public string Comment { get; set; }
        #endregion
    }
}
