/*
 * Maps a TextInputMask value to a new InputMask for a binding. Phone number, credit card number
 * and card expiration date each get their own mask object, and any other value yields an unset
 * result instead of a mask.
 */
using System;
using System.Globalization;

using WelneRo.Framework.Views;

using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    public class InputMaskValueConverter : ValueConverter<TextInputMask, InputMask>
    {
        protected override ConversionResult<InputMask> Convert(TextInputMask value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case TextInputMask.PhoneNumber:
                    // A new mask object is created on every conversion, so bound fields never
                    // share one mask instance.
                    return ConversionResult<InputMask>.SetValue(new PhoneNumberInputMask());

                case TextInputMask.CreditCardNumber:
                    return ConversionResult<InputMask>.SetValue(new CreditCardNumberInputMask());

                case TextInputMask.CreditCardExpirationDate:
                    return ConversionResult<InputMask>.SetValue(new CreditCardExpirationDateInputMask());

                default:
                    return ConversionResult<InputMask>.UnsetValue();
            }
        }
    }
}
