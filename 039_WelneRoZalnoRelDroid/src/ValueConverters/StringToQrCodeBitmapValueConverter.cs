/*
 * Renders a string as a QR code bitmap at a fixed size through QrCodeGenerator.
 */
using System;
using System.Globalization;
using Android.Graphics;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Droid.Utils;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class StringToQrCodeBitmapValueConverter : ValueConverter<string, Bitmap>
    {
        /// <summary>
        /// Passed as the size argument on every conversion.
        /// </summary>
        private const int DefaultQrCodeSize = 200;

        protected override ConversionResult<Bitmap> Convert(
            string value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // The return value of TryGenerateBitmap is not checked. SetValue receives whatever
            // bitmap the out parameter holds.
            QrCodeGenerator.TryGenerateBitmap(value, out var bitmap, DefaultQrCodeSize);

            return ConversionResult<Bitmap>.SetValue(bitmap);
        }
    }
}
