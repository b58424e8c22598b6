/*
 * Builds a sized image URL by appending the screen width and a 4:3 height, as path segments, to
 * the base URL.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using Plugin.CurrentActivity;

namespace WelneRo.Mitenex.Droid.ValueConverters
{
    public class ProductImageUrlValueConverter : ValueConverter<string, string>
    {
        private const float WidthAspectRatio = 4;

        private const float HeightAspectRatio = 3;

        protected override ConversionResult<string> Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            var activity = CrossCurrentActivity.Current.Activity;
            var display = activity.WindowManager.DefaultDisplay;
            var size = new global::Android.Graphics.Point();
            display.GetSize(size);

            var imageUrl = value;
            var imageWidth = size.X;
            // The height is computed in floats. For example, a width of 1080 gives 1080 * 3 / 4 =
            // 810, so the URL ends in /1080/810.
            var imageHeight = imageWidth * HeightAspectRatio / WidthAspectRatio;
            var productImageUrl = string.Format("{0}/{1}/{2}", imageUrl, imageWidth, imageHeight);
            return ConversionResult<string>.SetValue(productImageUrl);
        }
    }
}
