namespace GoogleMobileAds.Api
{
  /// <summary>
  /// A request for an ad; it carries nothing that the clients read.
  /// </summary>
  public class AdRequest
  {
  }
}
