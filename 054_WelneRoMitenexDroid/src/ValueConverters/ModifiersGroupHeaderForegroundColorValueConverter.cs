/*
 * Chooses the header text colour for a modifiers-group state, resolving it through
 * ResourcesHelper. Inactive gives secondary; every other state, including Active and Error, gives
 * primary.
 */
using System;
using System.Globalization;
using Android.Graphics;
using FlexiMvvm.ValueConverters;
using WelneRo.Mitenex.Droid.Utils;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;

namespace WelneRo.Mitenex.Droid.ValueConverters
{
    public class ModifiersGroupHeaderForegroundColorValueConverter : ValueConverter<ModifiersGroupState, Color>
    {
        protected override ConversionResult<Color> Convert(ModifiersGroupState value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case ModifiersGroupState.Inactive:
                    return ConversionResult<Color>.SetValue(ResourcesHelper.GetColor(Droid.Resource.Color.secondary));
                // Any other enum value, including undefined ones, also gets primary.
                default:
                    return ConversionResult<Color>.SetValue(ResourcesHelper.GetColor(Droid.Resource.Color.primary));
            }
        }
    }
}
