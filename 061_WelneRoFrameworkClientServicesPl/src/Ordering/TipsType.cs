/*
 * Two string constants naming the tip types: dollars and percent.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering
{
    public static class TipsType
    {
        public const string Dollars = "dollars";
        public const string Percent = "percent";
    }
}
