/*
 * Gender values; Unknown comes first, so it is the default (zero) value.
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
