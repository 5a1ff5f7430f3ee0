namespace GoogleMobileAds.Api
{
  /// <summary>
  /// The position of your banner ad.
  /// </summary>
  public enum AdPosition
  {
   /// <summary>
   /// Declaration order sets the values, Top being 0.
   /// </summary>
   Top,
   Bottom,
   TopLeft,
   TopRight,
   BottomLeft,
   BottomRight
  }
}
