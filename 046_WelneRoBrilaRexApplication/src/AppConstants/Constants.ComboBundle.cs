/*
 * Holds the tag names that identify a bundle's type id and display mode.
 */
namespace WelneRo.BrilaRex.Application.AppConstants
{
    public static partial class Constants
    {
        public static class ComboBundle
        {
            public const string BundleTypeIdTag = "bundletypeid";
            public const string BundleDisplayModeTag = "bundledisplaymode";
        }
    }
}
