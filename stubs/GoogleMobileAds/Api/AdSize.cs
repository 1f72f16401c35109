// Stand-in for the Google Mobile Ads plugin's banner size; the plugin and its ad network are not here.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        readonly int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public static readonly AdSize Banner = new AdSize(320, 50);

        public override string ToString() => width + "x" + height;
    }
}
