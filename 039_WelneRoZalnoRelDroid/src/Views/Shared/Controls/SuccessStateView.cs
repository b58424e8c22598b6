/*
 * Inflates a success layout and exposes its image, title and details views for callers to fill.
 * Unlike the empty state view it reads no XML attributes, so the content comes from the layout
 * until it is set in code.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Views;
using AndroidX.Core.Content.Resources;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class SuccessStateView : LinearLayout
    {
        public SuccessStateView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public ImageView SuccessStateImageView { get; private set; }

        public TextView TitleTextView { get; private set; }

        public TextView DetailsTextView { get; private set; }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater) context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.view_success_state, this);

            TitleTextView = FindViewById<TextView>(Resource.Id.success_state_title_text_view);
            DetailsTextView = FindViewById<TextView>(Resource.Id.success_state_details_text_view);
            SuccessStateImageView = FindViewById<ImageView>(Resource.Id.success_state_view_image_view);
        }
    }
}
