/*
 * Gives an int for a Boolean flag: the int supplied as the converter parameter when true, and
 * Color.Transparent cast to int when false.
 */
using System;
using System.Globalization;
using Android.Graphics;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class IngredientReplacementStateValueConverter : ValueConverter<bool, int>
    {
        protected override ConversionResult<int> Convert(
            bool value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // A parameter that is not a boxed int leaves the value unset, for true as well as
            // false.
            if (parameter is int colorId)
            {
                return ConversionResult<int>.SetValue(value ? colorId : (int)Color.Transparent);
            }

            return ConversionResult<int>.UnsetValue();
        }
    }
}
