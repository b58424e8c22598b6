/*
 * String constants for the three time modes, compiled into callers as const values.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class TimeMode
    {
        public const string Asap = "asap";
        public const string Advance = "advance";
        public const string ManualFire = "manualFire";
    }
}
