namespace GoogleMobileAds.Api
{
  /// <summary>
  /// Represents the gender of an ad request's user.
  /// </summary>
  public enum Gender
  {
   /// <summary>
   /// Users whose gender is unknown.
   /// </summary>
   Unknown,

   /// <summary>
   /// Users identified as male.
   /// </summary>
   Male,

   /// <summary>
   /// Users identified as female.
   /// </summary>
   Female
  }
}
