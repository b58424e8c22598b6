// Stand-in for Xamarin.Essentials' Android colour conversion (ColorExtensions.ToPlatformColor), which the
// package's net10.0 build leaves out: turns a System.Drawing.Color into an global::Android.Graphics.Color.
namespace Xamarin.Essentials
{
    public static class PlatformColorExtensions
    {
        public static global::Android.Graphics.Color ToPlatformColor(this System.Drawing.Color color)
            => new global::Android.Graphics.Color(color.A, color.R, color.G, color.B);
    }
}
