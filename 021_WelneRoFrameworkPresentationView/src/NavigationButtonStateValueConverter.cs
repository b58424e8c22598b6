using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Maps a bool to a button state: true gives Extended and false gives Default. Only the forward
    /// direction is overridden.
    /// </summary>
    public class NavigationButtonStateValueConverter : ValueConverter<bool, NavigationButtonState>
    {
        protected override ConversionResult<NavigationButtonState> Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConversionResult<NavigationButtonState>.SetValue(value ? NavigationButtonState.Extended : NavigationButtonState.Default);
        }
    }
}
