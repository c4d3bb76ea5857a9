namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
