/*
 * Binding converter from a customization action's flags to the drawable id of its action icon.
 */
namespace WelneRo.BrilaRex.Droid.ValueConverters
{
    using System;
    using System.Globalization;

    using FlexiMvvm.ValueConverters;

    using WelneRo.BrilaRex.Application.Services.Menu.Models;
    using WelneRo.BrilaRex.Droid;

    public class CustomizationActionKindImageValueConverter : ValueConverter<CustomizationActionKind, int>
    {
        protected override ConversionResult<int> Convert(
            CustomizationActionKind value,
            Type targetType,
            object? parameter,
            CultureInfo? culture)
        {
            // Flags are tested in the order Add, Remove, Swap, and the first one present wins, so
            // Add|Remove gives the add icon. A value with none of these flags gives 0, which
            // Android treats as no resource.
            if (value.HasFlag(CustomizationActionKind.Add))
            {
                return ConversionResult<int>.SetValue(Resource.Drawable.ic_action_add);
            }
            else if (value.HasFlag(CustomizationActionKind.Remove))
            {
                return ConversionResult<int>.SetValue(Resource.Drawable.ic_action_remove);
            }
            else if (value.HasFlag(CustomizationActionKind.Swap))
            {
                return ConversionResult<int>.SetValue(Resource.Drawable.ic_action_side);
            }
            else
            {
                return ConversionResult<int>.SetValue(0);
            }
        }
    }
}
