namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
