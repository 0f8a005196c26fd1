namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum to specify the gender of the user.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }

    /// <summary>
    /// Specify the ad positions.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Only the top or bottom screen edge can be chosen.
        /// </summary>
        Top,
        Bottom
    }
}
