/*
 * A RelativeLayout that, when created from code or from XML attributes, fills itself with the
 * layout_divider resource, so it can be placed anywhere as a ready-made divider.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Views
{
    public class Divider : RelativeLayout
    {
        public Divider(Context context) : base(context)
        {
            Init(context);
        }

        public Divider(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        /// <summary>
        /// This constructor does not call Init, so no child views are inflated here.
        /// </summary>
        protected Divider(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private void Init(Context context)
        {
            var inflater = (Android.Views.LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Passing this as the root attaches the inflated views directly as children of this
            // layout.
            inflater.Inflate(Presentation.Resource.Layout.layout_divider, this);
        }
    }
}
