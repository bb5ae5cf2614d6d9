namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Indicates a user's gender for AdRequest targeting.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Indicates the user's gender is unknown, the default.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Indicates the user is male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Indicates the user is female.
        /// </summary>
        Female = 2,
    }
}
