/*
 * Converts a nullable float fraction into a whole-number percent for display, e.g. 0.456 gives 45
 * because the cast truncates.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
	public class FloatToPercentValueConveter : ValueConverter<float>
	{
        protected override object ConvertToViewValue(float? value, Type targetType, object parameter, CultureInfo culture)
        {
            return (int)(value * 100);
        }
    }
}
