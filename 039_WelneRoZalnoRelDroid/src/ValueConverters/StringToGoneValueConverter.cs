/*
 * Turns a string into visibility: blank text hides the view with Gone and any other text shows it.
 * A true converter parameter swaps the two outcomes.
 */
using System;
using System.Globalization;
using Android.Views;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    class StringToGoneValueConverter : ValueConverter<string, ViewStates>
    {
        protected override ConversionResult<ViewStates> Convert(
            string value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Null, empty and whitespace-only strings all count as blank.
            var boolValue = string.IsNullOrWhiteSpace(value);

            // e.g. value "" with parameter true: blank becomes false, so the view is Visible. A
            // non-bool parameter is ignored.
            if (parameter is bool invert && invert)
            {
                boolValue = !boolValue;
            }

            var viewState = boolValue ? ViewStates.Gone : ViewStates.Visible;
            
            return ConversionResult<ViewStates>.SetValue(viewState);
        }
    }
}
