/*
 * Matching choices for marker plots, fixed at 0 to 7; None is the 0 default.
 */
namespace Talnonex.AccuMark.Data.MarkerPlotEnvironments
{
    public enum MarkerPlotEnvironmentMatching
    {
        None = 0,
        Both = 1,
        Plaid = 2,
        Stripe = 3,
        BottomLeft = 4,
        BothFull = 5,
        PlaidFull = 6,
        StripeFull = 7
    }
}
