namespace Talnonex.AccuMark.Data.CutterEnvironments
{
    /// <summary>
    /// Specifies the internal element tool.
    /// </summary>
    public enum CutterEnvironmentInternal
    {
        /// <summary>
        /// Use the first cutter device.
        /// </summary>
        C,

        /// <summary>
        /// Use the second cutter device.
        /// </summary>
        I,

        /// <summary>
        /// Use the third cutter device.
        /// </summary>
        O,

        /// <summary>
        /// Use the fourth cutter device.
        /// </summary>
        U,

        /// <summary>
        /// Use the first drill device.
        /// </summary>
        D,

        /// <summary>
        /// Use the second drill device.
        /// </summary>
        J,

        /// <summary>
        /// Use the first pen device.
        /// </summary>
        P,

        /// <summary>
        /// Use the second pen device.
        /// </summary>
        V,

        /// <summary>
        /// Use the first labeler device.
        /// </summary>
        E,

        /// <summary>
        /// Use the second labeler device.
        /// </summary>
        K,

        /// <summary>
        /// Use the third labeler device.
        /// </summary>
        Q,

        /// <summary>
        /// Use the fourth labeler device.
        /// </summary>
        W,

        /// <summary>
        /// Use the first dry haul device.
        /// </summary>
        F,

        /// <summary>
        /// Use the second dry haul device.
        /// </summary>
        L,

        /// <summary>
        /// Use the third dry haul device.
        /// </summary>
        R,

        /// <summary>
        /// Use the fourth dry haul device.
        /// </summary>
        X,

        /// <summary>
        /// Use the first knife device.
        /// </summary>
        G,

        /// <summary>
        /// Use the second knife device.
        /// </summary>
        M,

        /// <summary>
        /// Use the third knife device.
        /// </summary>
        S,

        /// <summary>
        /// Use the fourth knife device.
        /// </summary>
        Y,

        /// <summary>
        /// Use the first operational stop device.
        /// </summary>
        H,

        /// <summary>
        /// Use the second operational stop device.
        /// </summary>
        N,

        /// <summary>
        /// Use the third operational stop device.
        /// </summary>
        T,

        /// <summary>
        /// Use the fourth operational stop device.
        /// </summary>
        Z
    }
}
