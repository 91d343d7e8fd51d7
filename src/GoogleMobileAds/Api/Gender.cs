namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes an app user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The user's gender presents as male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// The user's gender presents as female.
        /// </summary>
        Female = 2
    }
}
