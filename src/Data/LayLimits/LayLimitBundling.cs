namespace Talnonex.AccuMark.Data.LayLimits
{
    /// <summary>
    /// Defines bundling options within bundle sizes.
    /// </summary>
    public enum LayLimitBundling
    {
        /// <summary>
        /// All bundles must go in the same direction. All instances of the
        /// bundle being processed must be in the same orientation. If one
        /// instance of a bundle is 0 degrees then all of them must be 0
        /// degrees.
        /// </summary>
        AllBundleSameDirection,

        /// <summary>
        /// All bundles must go in alternating directions. When bundle
        /// instances of a given bundle are split apart by more than one
        /// other bundle or piece, the instances are checked to see if they
        /// break the alternating position rule. If all bundle alternating
        /// positions match then the bundle complies with its bundle rule.
        /// If they do not match then the bundle dose not comply.
        /// </summary>
        AllBundleAlternateDirection,

        /// <summary>
        /// Pieces of the same size must go in the same direction.
        /// </summary>
        SameSizeSameDirection
    }
}
