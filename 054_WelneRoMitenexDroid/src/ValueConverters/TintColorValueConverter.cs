using System;
using System.Globalization;
using Android.Graphics;
using FlexiMvvm.ValueConverters;
using Xamarin.Essentials;

namespace WelneRo.Mitenex.Droid.ValueConverters
{
    public class TintColorValueConverter : ValueConverter<string, Color>
    {
        protected override ConversionResult<Color> Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a hex colour string such as #FF5722; it becomes an Android Color.
            // A product without a label has no colour (its tag view is hidden): leave the tint unset.
            if (string.IsNullOrEmpty(value))
            {
                return ConversionResult<Color>.UnsetValue();
            }

            return ConversionResult<Color>.SetValue(ColorConverters.FromHex(value).ToPlatformColor());
        }
    }
}
