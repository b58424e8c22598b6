/*
 * Reads dimension and color resources for code that needs raw pixel or Color values.
 */
namespace WelneRo.BrilaRex.Droid.Utils
{
    using System;

    using Android.App;
    using Android.Graphics;

    using AndroidX.Core.Content.Resources;

    using Plugin.CurrentActivity;

    using AppResource = WelneRo.BrilaRex.Droid.Resource;

    using Exception = System.Exception;

    public static class ResourcesHelper
    {
        /// <summary>
        /// GetDimension returns a float pixel value scaled for the current density. The cast
        /// truncates it, so 10.5 px becomes 10.
        /// </summary>
        public static int GetDimensionInPixels(int resourceId)
            => (int)CrossCurrentActivity.Current.Activity.Resources.GetDimension(resourceId);

        public static Color GetColor(int resourceId)
        {
            return new Color(ResourcesCompat.GetColor(
                Application.Context.Resources,
                resourceId,
                theme: null));
        }
    }
}
