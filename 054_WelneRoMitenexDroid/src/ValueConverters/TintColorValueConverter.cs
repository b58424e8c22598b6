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
            return ConversionResult<Color>.SetValue(ColorConverters.FromHex(value).ToPlatformColor());
        }
    }
}
