/*
 * Picks the header arrow icon from the group's visibility. Expanded gives an up arrow and every
 * other value gives a down arrow, returned as a drawable resource id.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;

namespace WelneRo.Mitenex.Droid.ValueConverters
{
    public class ModifiersGroupHeaderVisibilityIconValueConverter : ValueConverter<GroupVisibility, int>
    {
        protected override ConversionResult<int> Convert(GroupVisibility value, Type targetType, object parameter, CultureInfo culture)
        {
            var content = value == GroupVisibility.Expanded ? Droid.Resource.Drawable.ic_arrow_up : Droid.Resource.Drawable.ic_arrow_down;
            return ConversionResult<int>.SetValue(content);
        }
    }
}
