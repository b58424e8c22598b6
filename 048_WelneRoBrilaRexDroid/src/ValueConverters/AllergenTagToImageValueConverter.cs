/*
 * Binding converter from an allergen tag to the drawable shown for it.
 */
namespace WelneRo.BrilaRex.Droid.ValueConverters
{
    using System;
    using System.Globalization;

    using FlexiMvvm.ValueConverters;

    using WelneRo.BrilaRex.Application.Services.Menu.Models;

    public class AllergenTagToImageValueConverter : ValueConverter<AllergenTag, int?>
    {
        protected override ConversionResult<int?> Convert(
            AllergenTag value,
            Type targetType,
            object? parameter,
            CultureInfo? culture)
        {
            // Tags are matched by Id rather than by reference. Vegetarian gives the leaf icon,
            // Gluten gives ic_cli, and any other tag gives null.
            if (value.Id == AllergenTag.Vegetarian.Id)
            {
                return ConversionResult<int?>.SetValue(Resource.Drawable.ic_leaf);
            }
            else if (value.Id == AllergenTag.Gluten.Id)
            {
                return ConversionResult<int?>.SetValue(Resource.Drawable.ic_cli);
            }
            else
            {
                return ConversionResult<int?>.SetValue(default(int?));
            }
        }
    }
}
