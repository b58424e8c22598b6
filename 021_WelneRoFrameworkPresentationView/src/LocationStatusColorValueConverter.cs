/*
 * Maps a boolean location status to a theme color: true gives the success color and false gives
 * the error color. Both colors are read from the theme of the activity that is current when the
 * conversion runs.
 */
using System;
using System.Globalization;
using Android.Graphics;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Theme;
using Plugin.CurrentActivity;
using ThemeResources = WelneRo.Framework.Theme.Resource;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Location status to success or error color
    /// </summary>
    public class LocationStatusColorValueConverter : ValueConverter<bool, Color>
    {
        /// <inheritdoc />
        protected override ConversionResult<Color> Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            // The activity is looked up on every conversion, so the color follows the theme of
            // whichever activity is current at that moment.
            var currentActivityContext = CrossCurrentActivity.Current.Activity;
            return ConversionResult<Color>.SetValue(value
                ? currentActivityContext.Theme.GetSuccessColor()
                : currentActivityContext.Theme.GetErrorColor());
        }
    }
}
