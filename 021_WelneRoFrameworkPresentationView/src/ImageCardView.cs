/*
 * Custom card view that inflates the image_card layout into itself and exposes the cached image
 * view it contains. Every constructor, including the one the runtime uses to wrap an existing Java
 * object, runs Initialize, so ImageView is set whichever path creates the view.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using FFImageLoading.Cross;

namespace WelneRo.Framework.Presentation.Views
{
    public class ImageCardView : ConstraintLayout
    {
        public ImageCardView(Context context)
            : base(context)
        {
            Initialize();
        }

        public ImageCardView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public ImageCardView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        /// <summary>
        /// Runtime wrapper constructor; it also inflates the layout, like the others.
        /// </summary>
        protected ImageCardView(nint javaReference, JniHandleOwnership transfer)
          : base(javaReference, transfer)
        {
            Initialize();
        }

        /// <summary>
        /// Null until Initialize runs; only this class assigns it.
        /// </summary>
        public MvxCachedImageView ImageView { get; private set; }

        private void Initialize()
        {
            // Passing this as root attaches the inflated children to this layout, which must
            // happen before FindViewById can locate the image view.
            Inflate(Context, Resource.Layout.image_card, this);
            ImageView = FindViewById<MvxCachedImageView>(Resource.Id.image_card_image_view);
        }
    }
}
