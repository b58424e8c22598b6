/*
 * Image view that scales its image to cover the padded frame, centred horizontally and aligned to
 * the image's bottom edge. Construction switches the view to matrix scaling, and every SetFrame
 * rebuilds the image matrix from the frame and the drawable's intrinsic size, returning the base
 * result unchanged.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using FFImageLoading.Cross;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.CropMvxCachedImageView
{
    public class BottomCropMvxCachedImageView : MvxCachedImageView
    {
        public BottomCropMvxCachedImageView(Context context) : base(context)
        {
            Setup();
        }

        public BottomCropMvxCachedImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Setup();
        }

        public BottomCropMvxCachedImageView(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Setup();
        }

        private void Setup()
        {
            SetScaleType(ImageView.ScaleType.Matrix);
        }

        protected override bool SetFrame(int l, int t, int r, int b)
        {
            var superBoolean = base.SetFrame(l, t, r, b);

            // With no image there is nothing to fit, and the matrix is left as it is until a later
            // SetFrame.
            if (Drawable == null)
            {
                return superBoolean;
            }

            var imageViewMatrix = ImageMatrix;

            float scale;
            int frameWidth = Width - PaddingLeft - PaddingRight;
            int frameHeight = Height - PaddingTop - PaddingBottom;
            int drawableWidth = Drawable.IntrinsicWidth;
            int drawableHeight = Drawable.IntrinsicHeight;

            // Compares aspect ratios by cross-multiplying instead of dividing. An image that is
            // relatively wider than the frame is scaled by height, otherwise by width, so the
            // frame is always covered. Example: image 400x200 and frame 100x100 give 40000 >
            // 20000, so scale = 100/200 = 0.5.
            if (drawableWidth * frameHeight > drawableHeight * frameWidth)
            {
                scale = (float)frameHeight / drawableHeight;
            }
            else
            {
                scale = (float)frameWidth / drawableWidth;
            }

            // Continuing the example: the frame width in image units is 100/0.5 = 200, so
            // sourceLeft = (400-200)/2 = 100. The source spans x 100..300 and y 200-200 = 0..200,
            // so the bottom of the image stays and any cut comes off the top.
            float sourceLeft = (drawableWidth - (frameWidth / scale)) / 2f;
            var source = new RectF(sourceLeft, drawableHeight - (frameHeight / scale), sourceLeft + (frameWidth / scale), drawableHeight);
            var destination = new RectF(0f, 0f, frameWidth, frameHeight);
            // The source rectangle already has the frame's aspect ratio, so Fill maps it without
            // distortion.
            imageViewMatrix.SetRectToRect(source, destination, Matrix.ScaleToFit.Fill);

            ImageMatrix = imageViewMatrix;

            return superBoolean;
        }
    }
}
