/// <summary>
/// Holds compile-time build, version and product-name strings; VersionNumber joins
/// ProductVersionNumber and ProductBuildNumber with a dot, giving "4.1.1.2816", while BuildNumber
/// stays separate.
/// </summary>
internal class ProductInfo
{
   public const string BuildNumber = "332441";
   public const string ProductBuildNumber = "2816";
   public const string ProductVersionNumber = "4.1.1";
   public const string VersionNumber = ProductVersionNumber + "." + ProductBuildNumber;

   public const string PowerCLIProductName = "vSphere PowerCLI";
   public const string VClientProductName = "vSphere Client";
   public const string VSphereProductName = "vSphere";
}
