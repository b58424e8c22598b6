/*
 * Holds the string for the Bearer authentication scheme.
 */
namespace WelneRo.Framework.Core.AppConstants
{
    public static class PlatformClientConstants
    {
        public const string Bearer = "Bearer";
    }
}
