/*
 * Maps a TextInputMask value to an InputMask for binding, creating a new watcher instance on each
 * conversion.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Views.TextInput
{
    public class InputMaskValueConverter : ValueConverter<TextInputMask, InputMask>
    {
        protected override ConversionResult<InputMask> Convert(
            TextInputMask value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            switch (value)
            {
                case TextInputMask.PhoneNumber:
                    return ConversionResult<InputMask>.SetValue(new PhoneNumberInputMask());
                case TextInputMask.CreditCardNumber:
                    return ConversionResult<InputMask>.SetValue(new CreditCardNumberInputMask());
                case TextInputMask.CreditCardExpirationDate:
                    return ConversionResult<InputMask>.SetValue(new CreditCardExpirationDateInputMask());
                // Any value other than the three listed gives UnsetValue instead of a mask.
                default:
                    return ConversionResult<InputMask>.UnsetValue();
            }
        }
    }
}
