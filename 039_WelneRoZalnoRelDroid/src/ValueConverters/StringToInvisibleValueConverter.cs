/*
 * Hides a view for null, empty or whitespace text, using Invisible so the view keeps its layout
 * space. A boxed bool true parameter reverses this: blank text becomes Visible and other text
 * Invisible. The string "true" does not count as a reversing parameter.
 */
using System;
using System.Globalization;
using Android.Views;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    internal class StringToInvisibleValueConverter : ValueConverter<string, ViewStates>
    {
        protected override ConversionResult<ViewStates> Convert(string value, Type targetType, object parameter,
            CultureInfo culture)
        {
            bool isEmpty = string.IsNullOrWhiteSpace(value);

            if (parameter is bool reverse && reverse)
            {
                isEmpty = !isEmpty;
            }

            ViewStates viewState = isEmpty ? ViewStates.Invisible : ViewStates.Visible;

            return ConversionResult<ViewStates>.SetValue(viewState);
        }
    }
}
