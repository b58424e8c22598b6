/*
 * Turns a TextInputKeyboardType into Android InputTypes flags for a bound text field. Email and
 * password join a text variation to the text class. Phone and number use their own input classes,
 * and decimal adds the decimal flag to the number class. Any value without a case falls through to
 * plain text.
 */
using System;
using System.Globalization;

using Android.Text;

using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    public class KeyboardTypeValueConverter : ValueConverter<TextInputKeyboardType, InputTypes>
    {
        protected override ConversionResult<InputTypes> Convert(TextInputKeyboardType value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            switch (value)
            {
                case TextInputKeyboardType.Email:
                    // A text variation flag means nothing without an input class, so ClassText is
                    // ORed in.
                    return ConversionResult<InputTypes>.SetValue(InputTypes.TextVariationEmailAddress | InputTypes.ClassText);
                case TextInputKeyboardType.Password:
                    return ConversionResult<InputTypes>.SetValue(InputTypes.TextVariationPassword | InputTypes.ClassText);
                case TextInputKeyboardType.Phone:
                    return ConversionResult<InputTypes>.SetValue(InputTypes.ClassPhone);
                case TextInputKeyboardType.Number:
                    return ConversionResult<InputTypes>.SetValue(InputTypes.ClassNumber);
                // Decimal combines the number class with the decimal flag so a separator key is
                // offered along with the digits.
                case TextInputKeyboardType.Decimal:
                    return ConversionResult<InputTypes>.SetValue(InputTypes.ClassNumber | InputTypes.NumberFlagDecimal);
            }

            // Unlike InputMaskValueConverter, this converter always sets a value, so unmatched
            // values still give a plain text keyboard.
            return ConversionResult<InputTypes>.SetValue(InputTypes.ClassText);
        }
    }
}
