using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>payment method item state value converter.</summary>
    public class PaymentMethodItemStateValueConverter : ValueConverter<PaymentMethodItemState, int>
    {
        /// <summary>Performs conversion.</summary>
        ///
        /// <param name="value">      The value.</param>
        /// <param name="targetType"> Type of the target.</param>
        /// <param name="parameter">  The converter parameter.</param>
        /// <param name="culture">    The culture.</param>
        ///
        /// <returns>The result of the operation.</returns>
        protected override ConversionResult<int> Convert(PaymentMethodItemState value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Default, Remove and Selected have drawables. Any other value, including one added to
            // the enum later, falls through to the default, so a new state needs its own case
            // here.
            switch (value)
            {
                case PaymentMethodItemState.Default: 
                {
                    return ConversionResult<int>.SetValue(Resource.Drawable.ic_selector_default_24);
                }

                case PaymentMethodItemState.Remove: 
                {
                    return ConversionResult<int>.SetValue(Resource.Drawable.ic_remove_24);
                }

                case PaymentMethodItemState.Selected:
                {
                    return ConversionResult<int>.SetValue(Resource.Drawable.ic_selector_active_24);
                }

                default:
                {
                    return ConversionResult<int>.SetValue(Resource.Id.none);
                }
            }
        }
    }
}
