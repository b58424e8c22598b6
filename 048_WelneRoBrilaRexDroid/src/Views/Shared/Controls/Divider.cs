/*
 * A relative layout whose constructors, when called from code or from XML, inflate the sh_divider
 * layout into the view itself, so the divider's appearance comes entirely from that resource.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace WelneRo.BrilaRex.Droid.Views.Shared.Controls
{
    public class Divider : RelativeLayout
    {
        public Divider(Context context) 
            : base(context)
        {
            Init(context);
        }

        public Divider(Context context, Android.Util.IAttributeSet attrs) 
            : base(context, attrs)
        {
            Init(context);
        }

        /// <summary>
        /// This constructor wraps an existing Java object and does not call Init, so nothing is
        /// inflated here.
        /// </summary>
        protected Divider(System.IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

            inflater.Inflate(Resource.Layout.sh_divider, this);
        }
    }
}
