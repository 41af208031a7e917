namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender information used when making a request.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is first, so it is the default value of this enum.
        /// </summary>
        Unknown,
        Male,
        Female
    };
}
