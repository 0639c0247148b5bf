/*
 * Holds lay rule search settings: area comparison with a sign and tolerance, dynamics copying,
 * override permission, acceptable utilization, a try limit and the criteria to match on. Both
 * constructors create the criteria object, so it starts non-null with every flag false.
 */
namespace Talnonex.AccuMark.DataModels.LayruleSearchParameters
{
    public class LayruleSearchParameter : TalnonexData
    {
        public LayruleSearchParameter()
            : this(Notation.Unspecified)
        {
        }

        public LayruleSearchParameter(Notation notation)
        {
            Criteria = new LayruleSearchParameterCriteria();
        }

        public bool AreaCompare { get; set; }

        public LayruleSearchParameterAreaSign AreaSign { get; set; }

        public double AreaTolerance { get; set; }

        public bool CopyDynamics { get; set; }

        public bool AllowOverrides { get; set; }

        public LayruleSearchParameterAcceptableUtilization AcceptableUtilization { get; set; }

        public int MaximumTries { get; set; }

        public LayruleSearchParameterCriteria Criteria { get; set; }
    }
}
