/*
 * A frame layout that shows a cached image inside a card view and draws a border around it. Init
 * inflates the sh_rounded_image_view layout, finds the card and the image, and sets the border
 * drawable as the background. Setting BorderWidth or BorderColor re-strokes that background.
 * OnSizeChanged shrinks the card by the border width on each side, so the stroke stays visible
 * around the card.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using FFImageLoading.Cross;

namespace WelneRo.BrilaRex.Droid.Views.Shared.Controls.ImageViews
{
    public class RoundedImageView : FrameLayout
    {
        private int _borderWidth;
        private Color _borderColor;

        public RoundedImageView(Context context) 
            : base(context)
        {
            Init(context);
        }

        public RoundedImageView(Context context, IAttributeSet attrs) 
            : base(context, attrs)
        {
            Init(context);
        }

        public RoundedImageView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Init(context);
        }

        public RoundedImageView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init(context);
        }

        protected RoundedImageView(System.IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        private CardView ContainerCardView { get; set; }

        public MvxCachedImageView ContentImageView { get; set; }

        public int BorderWidth
        {
            get => _borderWidth;
            set
            {
                _borderWidth = value;
                SetBorder();
                // The width changes how far the card is inset, so a layout pass is requested. A
                // BorderColor change only re-strokes the background.
                RequestLayout();
            }
        }

        public Color BorderColor
        {
            get => _borderColor;
            set
            {
                _borderColor = value;
                SetBorder();
            }
        }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater) context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.sh_rounded_image_view, this, true);

            ContainerCardView = FindViewById<CardView>(Resource.Id.shRoundedImageCardView);
            ContentImageView = FindViewById<MvxCachedImageView>(Resource.Id.shRoundedImageView);

            SetBackgroundResource(Resource.Drawable.border);
        }

        private void SetBorder()
        {
            // Mutate gives this view its own drawable state, so changing the stroke does not
            // change other views that use the border resource. The cast requires that resource to
            // be a GradientDrawable.
            var drawable = (GradientDrawable)Background.Mutate();

            drawable.SetStroke(BorderWidth, BorderColor);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            var layoutParams = ContainerCardView.LayoutParameters;

            // Example: a 100 by 80 view with BorderWidth 4 gives the card 92 by 72, which leaves a
            // 4-pixel strip on every side for the stroke.
            layoutParams.Width = w - (2 * BorderWidth);
            layoutParams.Height = h - (2 * BorderWidth);

            ContainerCardView.LayoutParameters = layoutParams;
        }
    }
}
