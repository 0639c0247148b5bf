namespace Talnonex.AccuMark
{
    /// <summary>
    /// Error codes that the AccuMark engine's XML conversion calls return.
    /// </summary>
    public enum AccuMarkApiErrors
    {
        /// <summary>
        /// Zero means success; every other value names a failure category.
        /// </summary>
        e_no_error = 0,
        e_file_error = 1,
        e_validation_error = 2,
        e_creator_error = 3,
        e_method_error = 4,
        e_accudb_error = 5,
        e_access_denied = 6
    }
}
