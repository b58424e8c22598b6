/*
 * Maps a Boolean to inverted visibility: true hides the view with Gone and false shows it.
 * ConvertBack turns the view state back into the Boolean.
 */
using System;
using System.Globalization;
using Android.Views;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class InvertVisibleGoneValueConverter : ValueConverter<bool, ViewStates>
    {
        protected override ConversionResult<ViewStates> Convert(
            bool value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            return ConversionResult<ViewStates>.SetValue(value ? ViewStates.Gone : ViewStates.Visible);
        }

        protected override ConversionResult<bool> ConvertBack(
            ViewStates value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Only Gone maps back to true. Visible and Invisible both give false, so Invisible
            // does not survive a round trip.
            return ConversionResult<bool>.SetValue(value == ViewStates.Gone);
        }
    }
}
