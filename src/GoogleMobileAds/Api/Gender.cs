namespace GoogleMobileAds.Api
{
    // Enum representing desired gender of ad recipients.
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so it is the default of an unset Gender.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
