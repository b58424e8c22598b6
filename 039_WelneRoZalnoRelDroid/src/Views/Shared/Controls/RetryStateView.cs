/*
 * Inflates the retry layout and exposes the text view with the offers_retry_text_view id, so
 * callers can set it up.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content.Resources;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class RetryStateView : LinearLayout
    {
        public RetryStateView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public TextView RetryLinkTextView { get; private set; }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.view_retry_state, this);

            RetryLinkTextView = FindViewById<TextView>(Resource.Id.offers_retry_text_view);
        }
    }
}
