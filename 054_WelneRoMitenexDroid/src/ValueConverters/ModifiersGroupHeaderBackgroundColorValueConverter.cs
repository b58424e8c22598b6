/*
 * Maps a modifiers-group state to a colour resource id for the header background. Active gives
 * sunset, Error gives error, and any other state falls back to surface.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;

namespace WelneRo.Mitenex.Droid.ValueConverters
{
    public class ModifiersGroupHeaderBackgroundColorValueConverter : ValueConverter<ModifiersGroupState, int>
    {
        /// <summary>
        /// Returns a raw resource id, whereas the foreground converter returns a resolved Color.
        /// </summary>
        protected override ConversionResult<int> Convert(ModifiersGroupState value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case ModifiersGroupState.Active:
                    return ConversionResult<int>.SetValue(Droid.Resource.Color.sunset);
                case ModifiersGroupState.Error:
                    return ConversionResult<int>.SetValue(Droid.Resource.Color.error);
                default:
                    return ConversionResult<int>.SetValue(Droid.Resource.Color.surface);
            }
        }
    }
}
