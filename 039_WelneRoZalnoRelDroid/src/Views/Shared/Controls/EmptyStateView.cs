/*
 * Shows an image, a title and a details text from an inflated layout. When the view is built from
 * XML, the constructor reads all three from the view's styled attributes. The image falls back to
 * DefaultScreenImage, which subclasses override to change the default.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content.Resources;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class EmptyStateView : LinearLayout
    {
        public EmptyStateView(Android.App.Activity activity) : base(activity)
        {
            Init(activity);
        }

        public EmptyStateView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // Init must run before the attributes are applied, since the text and image views are
            // only found there.
            Init(context);

            var attr = Context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.EmptyStateView, 0, 0);
            try
            {
                // An attribute left out of the XML yields null here, which leaves the text view
                // empty.
                var title = attr.GetString(Resource.Styleable.EmptyStateView_emptyStateTitle);
                var details = attr.GetString(Resource.Styleable.EmptyStateView_emptyStateDetails);
                // DefaultScreenImage is virtual and read during construction, so a subclass
                // override such as the error view's takes effect here.
                var image = attr.GetResourceId(Resource.Styleable.EmptyStateView_emptyStateImageSrc, DefaultScreenImage);

                TitleTextView.Text = title;
                DetailsTextView.Text = details;
                EmptyStateImageView.SetImageResource(image);
            }
            finally
            {
                // Recycling in finally returns the TypedArray even if setting one of the values
                // throws.
                attr.Recycle();
            }
        }

        public ImageView EmptyStateImageView { get; private set; }

        public TextView TitleTextView { get; private set; }

        public TextView DetailsTextView { get; private set; }

        public virtual int DefaultScreenImage => Resource.Drawable.empty_state_screen_image;

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.view_empty_state, this);

            TitleTextView = FindViewById<TextView>(Resource.Id.empty_state_title_text_view);
            DetailsTextView = FindViewById<TextView>(Resource.Id.empty_state_details_text_view);
            EmptyStateImageView = FindViewById<ImageView>(Resource.Id.empty_state_view_image_view);
        }
    }
}
