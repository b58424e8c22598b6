/*
 * Encodes text as a square QR code bitmap with ZXing. Failure is reported through a false return
 * and a null bitmap, never an exception.
 */
using Android.Graphics;
using ZXing;
using ZXing.Mobile;

namespace WelneRo.ZalnoRel.Droid.Utils
{
    public static class QrCodeGenerator
    {
        /// <summary>
        /// Default width and height in pixels when the caller passes no size.
        /// </summary>
        private const int QrCodeImageSize = 200;

        public static bool TryGenerateBitmap(string codeValue, out Bitmap qrCodeBitmap, int qrCodeSize = QrCodeImageSize)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(codeValue))
                {
                    qrCodeBitmap = null;
                    return false;
                }

                var qrCodeWriter = new BarcodeWriter
                {
                    Format = BarcodeFormat.QR_CODE,
                    Options = new ZXing.Common.EncodingOptions
                    {
                        Width = qrCodeSize,
                        Height = qrCodeSize
                    }
                };

                qrCodeBitmap = qrCodeWriter.Write(codeValue);

                return true;
            }
            catch
            {
                qrCodeBitmap = null;
                return false;
            }
        }
    }
}
