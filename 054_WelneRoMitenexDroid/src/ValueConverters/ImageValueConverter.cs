/*
 * Looks up a drawable by its resource name in the current activity's package and returns the id as
 * a one-element array.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using Plugin.CurrentActivity;

namespace WelneRo.Mitenex.Droid.ValueConverters
{
    public class ImageValueConverter : ValueConverter<string, int[]>
    {
        protected override ConversionResult<int[]> Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            var activity = CrossCurrentActivity.Current.Activity;
            // An unknown name yields 0, which is passed on unchanged.
            var imageResourceId = activity.Resources.GetIdentifier(value, "drawable", activity.PackageName);

            return ConversionResult<int[]>.SetValue(new[]
            {
                imageResourceId
            });
        }
    }
}
