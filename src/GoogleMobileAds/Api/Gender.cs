/*
 * Lists three gender values, with Unknown first, so it is the default value.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
