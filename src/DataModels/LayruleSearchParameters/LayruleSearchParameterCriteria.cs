/*
 * Selects which marker attributes take part in a lay rule search, with one boolean per attribute
 * from marker name through model options. Every flag defaults to false, so a new instance selects
 * none.
 */
namespace Talnonex.AccuMark.DataModels.LayruleSearchParameters
{
    public class LayruleSearchParameterCriteria
    {
        public bool MarkerName { get; set; }

        public bool Description { get; set; }

        public bool OrderNumber { get; set; }

        public bool Width { get; set; }

        public bool LayLimits { get; set; }

        public bool BlockBuffer { get; set; }

        public bool Matching { get; set; }

        public bool NumberOfModels { get; set; }

        public bool ModelNames { get; set; }

        public bool Alteration { get; set; }

        public bool ActualSizes { get; set; }

        public bool ModelOptions { get; set; }
    }
}
