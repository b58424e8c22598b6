using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>peyment method is secure to eye image value converter.</summary>
    public class PeymentMethodIsSecureToEyeImageValueConverter : ValueConverter<PaymentMethodIsSecureEyeState, int>
    {
        /// <summary>Performs conversion.</summary>
        ///
        /// <param name="value">      The value.</param>
        /// <param name="targetType"> Type of the target.</param>
        /// <param name="parameter">  The converter parameter.</param>
        /// <param name="culture">    The culture.</param>
        ///
        /// <returns>The result of the operation.</returns>
        protected override ConversionResult<int> Convert(PaymentMethodIsSecureEyeState value, Type targetType, object parameter, CultureInfo culture)
        {
            // Starts at Resource.Id.none, which is returned for any state not listed below.
            var image = Resource.Id.none;
            // The four cases pair shown or hidden text with errored or not errored. Each error
            // variant has its own drawable, so a new state needs a case for both.
            switch (value)
            {
                case PaymentMethodIsSecureEyeState.NotSecure:
                    image = Resource.Drawable.ic_password_eye_open_24;
                    break;
                case PaymentMethodIsSecureEyeState.Secure:
                    image = Resource.Drawable.ic_password_eye_closed_24;
                    break;
                case PaymentMethodIsSecureEyeState.NotSecureAndError:
                    image = Resource.Drawable.ic_password_eye_open_error_24;
                    break;
                case PaymentMethodIsSecureEyeState.SecureAndError:
                    image = Resource.Drawable.ic_password_eye_closed_error_24;
                    break;
            }

            return ConversionResult<int>.SetValue(image);
        }
    }
}
