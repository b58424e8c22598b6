/*
 * Image view that sizes its image with the same cover-style scale as a centre crop but shows it
 * from the left edge. Construction switches the view to matrix scaling, and every SetFrame
 * rebuilds the image matrix from the padded frame and the drawable's intrinsic size, returning the
 * base result unchanged.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using FFImageLoading.Cross;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.CropMvxCachedImageView
{
    public class LeftCropMvxCachedImageView : MvxCachedImageView
    {
        public LeftCropMvxCachedImageView(Context context) : base(context)
        {
            Setup();
        }

        public LeftCropMvxCachedImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Setup();
        }

        public LeftCropMvxCachedImageView(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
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

            // With no image there is nothing to fit, and the matrix stays as it is until a later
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

            // Cross-multiplied aspect comparison. Example: image 400x200 and frame 100x100 give
            // 40000 > 20000, so scale is by height: 100/200 = 0.5.
            if (drawableWidth * frameHeight > drawableHeight * frameWidth)
            {
                scale = (float)frameHeight / drawableHeight;
            }
            else
            {
                scale = (float)frameWidth / drawableWidth;
            }

            // The source width is the frame width in drawable units, so the left portion of the
            // image is shown. The Start alignment anchors it at the
            // left edge.
            var source = new RectF(0f, 0f, frameWidth / scale, drawableHeight);
            var destination = new RectF(0f, 0f, frameWidth, frameHeight);
            // Start keeps the aspect ratio and aligns to the top-left. Example continued: the
            // source is 200x200, mapped uniformly at 0.5 onto the 100x100 frame, so the right half
            // of the image is cut off. When the source is relatively taller than the frame, it is
            // fitted inside the frame at the left instead.
            imageViewMatrix.SetRectToRect(source, destination, Matrix.ScaleToFit.Start);

            ImageMatrix = imageViewMatrix;

            return superBoolean;
        }
    }
}
