/*
 * Renders a string as a square QR code bitmap with ZXing. It returns false and a null bitmap,
 * instead of throwing, when the input is blank or encoding fails.
 */
using Android.Graphics;
using ZXing;
using ZXing.Common;
using ZXing.Mobile;

namespace WelneRo.Mitenex.Droid.Utils
{
    public static class QrCodeGenerator
    {
        /// <summary>
        /// Default edge length in pixels, used for both width and height.
        /// </summary>
        private const int QrCodeImageSize = 200;

        public static bool TryGenerateBitmap(string codeValue, out Bitmap qrCodeBitmap, int qrCodeSize = QrCodeImageSize)
        {
            var result = true;

            try
            {
                if (string.IsNullOrWhiteSpace(codeValue))
                {
                    qrCodeBitmap = null;
                    return false;
                }

                var writer = new BarcodeWriter
                {
                    Format = BarcodeFormat.QR_CODE,
                    Options = new EncodingOptions
                    {
                        Width = qrCodeSize,
                        Height = qrCodeSize
                    }
                };

                // Any exception the writer throws ends up in the catch below, which swallows it.
                qrCodeBitmap = writer.Write(codeValue);
            }
            catch
            {
                qrCodeBitmap = null;
                result = false;
            }

            return result;
        }
    }
}
