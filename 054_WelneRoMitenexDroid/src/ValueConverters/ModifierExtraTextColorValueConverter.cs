/*
 * Picks the text colour from a flag, the reverse of the background converter. When true it gives
 * on_secondary, which sits on that secondary background; when false it gives secondary text.
 */
using System;
using System.Globalization;
using Android.Graphics;
using FlexiMvvm.ValueConverters;
using WelneRo.Mitenex.Droid.Utils;

namespace WelneRo.Mitenex.Droid.ValueConverters
{
    public class ModifierExtraTextColorValueConverter : ValueConverter<bool, Color>
    {
        protected override ConversionResult<Color> Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            var content = value ? ResourcesHelper.GetColor(Droid.Resource.Color.on_secondary) : ResourcesHelper.GetColor(Droid.Resource.Color.secondary);
            return ConversionResult<Color>.SetValue(content);
        }
    }
}
