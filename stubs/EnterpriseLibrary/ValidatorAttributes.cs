// Stand-in for Microsoft Enterprise Library Validation Application Block (not served by any package
// registry here). Only the validator attributes that the library puts on its properties; nothing in the
// library runs validation, so each attribute only keeps its arguments.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public enum CompositionType
    {
        And,
        Or
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Parameter, AllowMultiple = true)]
    public abstract class ValidatorAttribute : Attribute
    {
        public bool Negated { get; set; }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    using Microsoft.Practices.EnterpriseLibrary.Validation;

    public enum RangeBoundaryType
    {
        Ignore,
        Inclusive,
        Exclusive
    }

    public sealed class NotNullValidatorAttribute : ValidatorAttribute
    {
    }

    public sealed class StringLengthValidatorAttribute : ValidatorAttribute
    {
        /// <summary>
        /// Enterprise Library gives this form a lower bound that is ignored
        /// (RangeBoundaryType.Ignore) and an inclusive upper bound, and checks the two-bound form
        /// inclusively at both ends. This stub keeps no boundary types, so this form reads the same
        /// as (0, upperBound).
        /// </summary>
        public StringLengthValidatorAttribute(int upperBound)
            : this(0, upperBound)
        {
        }

        public StringLengthValidatorAttribute(int lowerBound, int upperBound)
        {
            LowerBound = lowerBound;
            UpperBound = upperBound;
        }

        public int LowerBound { get; private set; }

        public int UpperBound { get; private set; }
    }

    public sealed class RangeValidatorAttribute : ValidatorAttribute
    {
        public RangeValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
            : this((IComparable)lowerBound, lowerBoundType, upperBound, upperBoundType)
        {
        }

        public RangeValidatorAttribute(double lowerBound, RangeBoundaryType lowerBoundType, double upperBound, RangeBoundaryType upperBoundType)
            : this((IComparable)lowerBound, lowerBoundType, upperBound, upperBoundType)
        {
        }

        private RangeValidatorAttribute(IComparable lowerBound, RangeBoundaryType lowerBoundType, IComparable upperBound, RangeBoundaryType upperBoundType)
        {
            LowerBound = lowerBound;
            LowerBoundType = lowerBoundType;
            UpperBound = upperBound;
            UpperBoundType = upperBoundType;
        }

        public IComparable LowerBound { get; private set; }

        public RangeBoundaryType LowerBoundType { get; private set; }

        public IComparable UpperBound { get; private set; }

        public RangeBoundaryType UpperBoundType { get; private set; }
    }

    public sealed class DomainValidatorAttribute : ValidatorAttribute
    {
        public DomainValidatorAttribute(params object[] domain)
        {
            Domain = domain;
        }

        public object[] Domain { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Parameter)]
    public sealed class ValidatorCompositionAttribute : Attribute
    {
        public ValidatorCompositionAttribute(CompositionType compositionType)
        {
            CompositionType = compositionType;
        }

        public CompositionType CompositionType { get; private set; }
    }
}
