/*
 * Shows an orange filled check mark drawable when a bound validation flag is true.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    class ValidateToCheckMarkValueConverter : ValueConverter<bool, int>
    {
        protected override ConversionResult<int> Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            // false yields 0 rather than a drawable id, and the value is still set, not unset.
            int resId = value ? Resource.Drawable.pridetecIconFilledCheckmarkOrange : 0;

            return ConversionResult<int>.SetValue(resId);
        }
    }
}
