/*
 * Gives the background colour for an extra modifier. It is the secondary colour when the flag is
 * true, and transparent otherwise, so the parent background shows through.
 */
using System;
using System.Globalization;
using Android.Graphics;
using FlexiMvvm.ValueConverters;
using WelneRo.Mitenex.Droid.Utils;

namespace WelneRo.Mitenex.Droid.ValueConverters
{
    public class ModifierExtraBackgroundColorValueConverter : ValueConverter<bool, Color>
    {
        protected override ConversionResult<Color> Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            var content = value ? ResourcesHelper.GetColor(Droid.Resource.Color.secondary) : Color.Transparent;
            return ConversionResult<Color>.SetValue(content);
        }
    }
}
