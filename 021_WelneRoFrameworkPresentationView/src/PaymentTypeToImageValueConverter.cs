using System;
using System.Globalization;
using ImageResources = WelneRo.Framework.Presentation.Resource.Drawable;
using Resources = WelneRo.Framework.Presentation.Resource;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Payment Type images to selected one
    /// </summary>
    public class PaymentTypeToImageValueConverter : ValueConverter<string, int>
    {
        /// <summary>
        /// The enumeration of payment types
        /// </summary>
        protected override ConversionResult<int> Convert(string? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Comparisons are exact and case-sensitive; null and unknown types fall through to
            // Resources.Id.none.
            if (value == "CreditCard")
                return ConversionResult<int>.SetValue(ImageResources.img_credit_card_dark_36);

            if (value == "GiftCard")
                return ConversionResult<int>.SetValue(ImageResources.img_gift_card_36);

            if (value == "GooglePay")
                return ConversionResult<int>.SetValue(ImageResources.img_google_pay_icon);

            return ConversionResult<int>.SetValue(Resource.Id.none);
        }
    }
}
