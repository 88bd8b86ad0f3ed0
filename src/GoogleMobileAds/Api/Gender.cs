namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the user's gender.
    /// </summary>
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}
