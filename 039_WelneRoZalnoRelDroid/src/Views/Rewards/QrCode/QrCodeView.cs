/*
 * Custom layout that inflates the QR code layout into itself and exposes its image view, so
 * callers can set the QR bitmap. Only the (Context, IAttributeSet) constructor is declared, so it
 * can be created from XML layouts.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.QrCode
{
    public class QrCodeView : RelativeLayout
    {
        public QrCodeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public ImageView QrCodeImageView { get; private set; }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.qr_code_view, this);
            QrCodeImageView = FindViewById<ImageView>(Resource.Id.qr_code_image);
        }
    }
}
