namespace GoogleMobileAds.Api
{
  /// <summary>
  /// The size of a banner ad, in pixels.
  /// </summary>
  public class AdSize
  {
   /// <summary>
   /// The standard banner, 320 by 50.
   /// </summary>
   public static readonly AdSize Banner = new AdSize(320, 50);

   public int Width { get; private set; }

   public int Height { get; private set; }

   public AdSize(int width, int height)
   {
    Width = width;
    Height = height;
   }
  }
}
