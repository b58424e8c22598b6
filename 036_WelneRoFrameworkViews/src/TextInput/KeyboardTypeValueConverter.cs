using System;
using System.Globalization;
using Android.Text;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Views.TextInput
{
    /// <summary>
    /// Converts <see cref="TextInputKeyboardType"/> to <see cref="Android.Text.InputTypes"/>.
    /// </summary>
    public class KeyboardTypeValueConverter : ValueConverter<TextInputKeyboardType, InputTypes>
    {
        /// <inheritdoc/>
        protected override ConversionResult<InputTypes> Convert(TextInputKeyboardType value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case TextInputKeyboardType.Email:
                    // The variation only takes effect together with ClassText, so both bits are set.
                    return ConversionResult<InputTypes>.SetValue(InputTypes.TextVariationEmailAddress | InputTypes.ClassText);
                case TextInputKeyboardType.Password:
                    // Same as Email: the ClassText bit is combined with the password variation.
                    return ConversionResult<InputTypes>.SetValue(InputTypes.TextVariationPassword | InputTypes.ClassText);
                case TextInputKeyboardType.Phone:
                    return ConversionResult<InputTypes>.SetValue(InputTypes.ClassPhone);
                case TextInputKeyboardType.Number:
                    return ConversionResult<InputTypes>.SetValue(InputTypes.ClassNumber);
                case TextInputKeyboardType.Decimal:
                    // The decimal flag only takes effect together with ClassNumber, so both bits
                    // are set.
                    return ConversionResult<InputTypes>.SetValue(InputTypes.NumberFlagDecimal | InputTypes.ClassNumber);
                default:
                    // Any kind not listed, including values added later, falls back to a plain
                    // text keyboard.
                    return ConversionResult<InputTypes>.SetValue(InputTypes.ClassText);
            }
        }
    }
}
