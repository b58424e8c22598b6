/*
 * Inflates a fixed layout into this LinearLayout when it is built from XML attributes, then
 * exposes the layout's join button to callers.
 */
namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderConfirmation
{
    using Android.Content;
    using Android.Util;
    using Android.Views;
    using Android.Widget;

    public class JoinGuestView : LinearLayout
    {
        public JoinGuestView(Context context, IAttributeSet attrs)
        : base(context, attrs)
        {
            Initialize(context);
        }
        public Button JoinNowButton { get; private set; }

        private void Initialize(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Passing this as the root attaches the inflated views as children, which must happen
            // before FindViewById below can find the button.
            inflater.Inflate(Resource.Layout.join_guest_painter_view, this);
            JoinNowButton = FindViewById<Button>(Resource.Id.joinNowButton);
        } 
    }
   
}
