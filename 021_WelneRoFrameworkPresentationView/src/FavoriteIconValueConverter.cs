using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// shows up heart on the product item
    /// </summary>
    public class FavoriteIconValueConverter : ValueConverter<bool, int>
    {
        /// <summary>
        /// Convert method that determines if heart icon should be filled
        /// </summary>
        protected override ConversionResult<int> Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            // True picks the filled heart and false the empty one; there is no unset case because
            // a bool always maps to one of the two drawables.
            return ConversionResult<int>.SetValue(value ? Resource.Drawable.ic_favorite_filled_24 : Resource.Drawable.ic_favorite_empty_24);
        }
    }
}
