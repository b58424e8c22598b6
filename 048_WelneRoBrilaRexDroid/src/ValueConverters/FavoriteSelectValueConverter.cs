/*
 * Binding converter that returns the drawable id of the selected favorite icon for true and of the
 * unselected icon for false.
 */
namespace WelneRo.BrilaRex.Droid.ValueConverters
{
    using System;
    using System.Globalization;

    using FlexiMvvm.ValueConverters;

    public class FavoriteSelectValueConverter : ValueConverter<bool, int>
    {
        protected override ConversionResult<int> Convert(
            bool value,
            Type targetType,
            object? parameter,
            CultureInfo? culture)
        {
            var result = value ? Resource.Drawable.ic_favorite_icon_select : Resource.Drawable.ic_favorite_icon_not_select;
            return ConversionResult<int>.SetValue(result);
        }
    }
}
