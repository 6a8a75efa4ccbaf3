namespace GoogleMobileAds.Api
{
    // <summary>
    // Gender constants.
    // </summary>
    public enum Gender
    {
        /// <summary>
        /// The implicit values are 0 to 2, so Unknown is the enum's default value.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
