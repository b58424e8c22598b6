/*
 * A linear layout that inflates the sh_inline_message layout into itself and exposes the message
 * TextView, so callers can set the text without looking up the child view.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelneRo.BrilaRex.Droid.Views.Shared.Controls.InlineMessage
{
    public class InlineMessageView : LinearLayout
    {

        public InlineMessageView(Context context) 
            : base(context)
        {
            Init(context);
        }

        public InlineMessageView(Context context, IAttributeSet attrs) 
            : base(context, attrs)
        {
            Init(context);
        }

        /// <summary>
        /// This is null if the inflated layout has no view with the shInlineMessageTextView id.
        /// </summary>
        public TextView MessageTextView { get; private set; }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.sh_inline_message, this);

            MessageTextView = FindViewById<TextView>(Resource.Id.shInlineMessageTextView);
        }
    }
}
