/*
 * Inverts a Boolean into visibility: true hides the view with Invisible, which keeps its layout
 * space, and false shows it. ConvertBack reverses the mapping.
 */
using System;
using System.Globalization;
using Android.Views;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class InvertVisibleInvisibleValueConverter : ValueConverter<bool, ViewStates>
    {
        protected override ConversionResult<ViewStates> Convert(
            bool value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            return ConversionResult<ViewStates>.SetValue(value ? ViewStates.Invisible : ViewStates.Visible);
        }

        protected override ConversionResult<bool> ConvertBack(
            ViewStates value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Only Invisible reads back as true. Gone gives false, just as Visible does.
            return ConversionResult<bool>.SetValue(value == ViewStates.Invisible);
        }
    }
}
