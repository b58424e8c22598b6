/*
 * Linear layout that inflates the inline message layout into itself from either constructor and
 * exposes the inner text view through MessageTextView for callers to fill.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Views.InlineMessage
{
    public class InlineMessageView : LinearLayout
    {
        public InlineMessageView(Context context) : base(context)
        {
            Init(context);
        }

        public InlineMessageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public TextView MessageTextView { get; private set; }

        /// <summary>
        /// The inflater attaches the layout to this view, so the text view lookup below finds it
        /// among this view's children.
        /// </summary>
        private void Init(Context context)
        {
            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.inline_message, this);

            MessageTextView = FindViewById<TextView>(Resource.Id.inline_message_text);
        }
    }
}
