/*
 * Lists the gender values Unknown, Male and Female, with Unknown first.
 */
namespace GoogleMobileAds.Api
{
    // Gender enum.
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
