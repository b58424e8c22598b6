using System;
using System.Globalization;
using Android.Content.Res;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;
using WelneRo.Framework.Theme;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Payment method item view state color to state list color
    /// </summary>
    public class PaymentMethodItemStateColorValueConverter : ValueConverter<PaymentMethodItemState, ColorStateList>
    {
        /// <summary>
        /// Convert the <see cref="PaymentMethodItemState"/> to state list color
        /// </summary>
        protected override ConversionResult<ColorStateList> Convert(PaymentMethodItemState value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Starts as null, which is the result for every state other than Disabled or Focused,
            // and also when no theme is passed.
            var colorStateList = default(ColorStateList);

            // The theme has to arrive as the converter parameter; without it the on-background
            // color cannot be resolved.
            if (parameter is Android.Content.Res.Resources.Theme theme)
            {
                // Customization Color was selected due to inverted general background color of the edit text
                if(value == PaymentMethodItemState.Disabled || value == PaymentMethodItemState.Focused)
                    colorStateList = ColorStateList.ValueOf(theme.GetOnBackgroundColor());
            }

            return ConversionResult<ColorStateList>.SetValue(colorStateList);
        }
    }
}
