#if __ANDROID__
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZXing;
using ZXing.Common;
using ZXing.Mobile;
using Color = Android.Graphics.Color;

namespace WelneRo.Framework.Views
{
    public class QrCodeView : FrameLayout
    {
        private const int CornerRadius = 4;

        private ImageView _imageView;

        private readonly TaskCompletionSource<bool> _layoutSubviewsCompletionSource = new TaskCompletionSource<bool>();

        private ImageView ImageView => _imageView ?? (_imageView = new ImageView(Context));

        public QrCodeView(Context context) : base(context)
        {
            Initialize();
        }

        public QrCodeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public QrCodeView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        public QrCodeView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs,
            defStyleAttr, defStyleRes)
        {
            Initialize();
        }
        
        protected QrCodeView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        private void Initialize()
        {
            this.RoundCorners(Color.White, CornerRadius, ComplexUnitType.Dip);

            ImageView.LayoutParameters = new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            AddView(ImageView);
        }

        public async Task SetContentAsync(string content)
        {
            if (string.IsNullOrWhiteSpace(content))
                return;
            
            await _layoutSubviewsCompletionSource.Task;

            var barcodeWriter = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new EncodingOptions
                {
                    Width = Width,
                    Height = Height
                }
            };

            ImageView.SetImageBitmap(barcodeWriter.Write(content));
        }

        protected override void OnLayout (bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
            _layoutSubviewsCompletionSource.TrySetResult(true);
        }
    }
}
#endif
