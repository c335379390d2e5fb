namespace GoogleMobileAds.Api
{
    #region DOC_REMOVE

    /// <summary>
    /// Specifies a user gender.
    /// </summary>

    #endregion DOC_REMOVE

    public enum Gender
    {
        /// <summary>
        /// Value has not been set.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female = 2
    }
}
