/*
 * Maps a selection flag to a checkmark drawable id: true gives ic_selector_active_24 and false
 * gives ic_selector_default_24. Both branches set a value, so this conversion never returns an
 * empty result.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views.ValueConverters
{
    public class CheckmarkIconValueConverter : ValueConverter<bool, int>
    {
        protected override ConversionResult<int> Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value)
            {
                return ConversionResult<int>.SetValue(Resource.Drawable.ic_selector_active_24);
            }

            return ConversionResult<int>.SetValue(Resource.Drawable.ic_selector_default_24);
        }
    }
}
