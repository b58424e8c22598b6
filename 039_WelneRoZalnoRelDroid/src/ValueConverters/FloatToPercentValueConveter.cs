/*
 * Turns a fraction into a whole percent, rounding down: 0.256 gives 25 and -0.015 gives -2. NaN or
 * huge values make Convert.ToInt32 throw.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class FloatToPercentValueConveter : ValueConverter<float, int>
    {
        protected override ConversionResult<int> Convert(float value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = Math.Floor(100 * value);

            return ConversionResult<int>.SetValue(System.Convert.ToInt32(result));
        }
    }
}
