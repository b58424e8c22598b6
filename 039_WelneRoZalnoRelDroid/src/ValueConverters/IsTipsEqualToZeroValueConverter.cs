/*
 * Shows a tip row only when its text parses to a nonzero amount after dollar signs are removed.
 * "$2.50" gives Visible, while "$0.00", null or unparsable text gives Gone.
 */
using System;
using System.Globalization;
using Android.Views;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class IsTipsEqualToZeroValueConverter : ValueConverter<string, ViewStates>
    {
        protected override ConversionResult<ViewStates> Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            var visibility = ViewStates.Gone;
            // TryParse uses the current culture, not the culture argument.
            var parsed = double.TryParse(value?.Replace("$", string.Empty), out double quantity);

            if (parsed && Math.Abs(quantity) > 0)
            {
                visibility = ViewStates.Visible;
            }

            return ConversionResult<ViewStates>.SetValue(visibility);
        }
    }
}
