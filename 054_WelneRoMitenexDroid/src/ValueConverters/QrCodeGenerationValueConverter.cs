/*
 * Turns a bound string into a QR code bitmap at the generator's default size. When the string is
 * blank or generation fails, the bound value is null.
 */
using System;
using System.Globalization;
using Android.Graphics;
using FlexiMvvm.ValueConverters;
using WelneRo.Mitenex.Droid.Utils;

namespace WelneRo.Mitenex.Droid.ValueConverters
{
    public class QrCodeGenerationValueConverter : ValueConverter<string, Bitmap>
    {
        protected override ConversionResult<Bitmap> Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            QrCodeGenerator.TryGenerateBitmap(value, out var bitmap);

            return ConversionResult<Bitmap>.SetValue(bitmap);
        }
    }
}
