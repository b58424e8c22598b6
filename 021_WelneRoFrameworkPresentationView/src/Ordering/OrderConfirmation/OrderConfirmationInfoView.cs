/*
 * Android layout for an order confirmation that fills itself from the order_confirmation_info
 * layout and exposes each child label and button as a read-only property. Every constructor ends
 * in Initialize, which inflates only when the view has no children yet and then resolves all
 * properties by resource ID, so a holder can bind them as soon as construction returns.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationInfoView : LinearLayout
    {
        public OrderConfirmationInfoView(Context context) : base(context) => Initialize();

        public OrderConfirmationInfoView(Context context, IAttributeSet attrs) : base(context, attrs) => Initialize();

        public OrderConfirmationInfoView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs,
            defStyleAttr) => Initialize();

        /// <summary>
        /// Constructor the Xamarin runtime uses to wrap an existing Java object; it also runs
        /// Initialize, which then looks up the children already present instead of inflating again.
        /// </summary>
        protected OrderConfirmationInfoView(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) =>
            Initialize();

        public TextView OrderNumberTextView { get; private set; }

        public TextView OrderConfirmationTitleTextView { get; private set; }

        public TextView TimeHeaderTextView { get; private set; }

        public TextView TimeTextView { get; private set; }

        public TextView AddressHeaderTextView { get; private set; }

        public TextView AddressTextView { get; private set; }
        
        public Button CallToStoreButton {get; private set; }
        
        public Button NavigateToStoreButton { get; private set; }

        public TextView OrderModeHeaderTextView { get; private set; }
        
        public TextView OrderModeTextView { get; private set; }
        
        /// <summary>
        /// Typed as TextView though looked up as a Button; Button derives from TextView, so the
        /// text, visibility and click bindings set on it all apply.
        /// </summary>
        public TextView NotifyStoreButton { get; private set; }

        /// <summary>
        /// Runs from every constructor, and the properties stay null until it finishes. Any ID
        /// absent from the layout leaves its property null, because FindViewById returns null for
        /// an ID it cannot find.
        /// </summary>
        private void Initialize()
        {
            // Inflate attaches the layout under this view and returns this view as the root, so
            // both branches search the same tree. Skipping inflation when children already exist
            // keeps a wrapped or XML-populated view from getting a second copy of the layout.
            var view = ChildCount == 0 ? Inflate(Context, Resource.Layout.order_confirmation_info, this) : this;

            OrderNumberTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_info_order_number_textview);

            OrderConfirmationTitleTextView =
                view.FindViewById<TextView>(Resource.Id.order_confirmation_info_title_textview);

            TimeHeaderTextView =
                view.FindViewById<TextView>(Resource.Id.order_confirmation_info_time_header_textview);

            TimeTextView =
                view.FindViewById<TextView>(Resource.Id.order_confirmation_info_time_textview);

            AddressHeaderTextView =
                view.FindViewById<TextView>(Resource.Id.order_confirmation_info_address_header_textview);

            AddressTextView =
                view.FindViewById<TextView>(Resource.Id.order_confirmation_info_address_textview);

            CallToStoreButton =
                view.FindViewById<Button>(Resource.Id.order_confirmation_info_call_button);

            NavigateToStoreButton = view.FindViewById<Button>(Resource.Id.order_confirmation_info_navigate_button);

            OrderModeHeaderTextView =
                view.FindViewById<TextView>(Resource.Id.order_confirmation_info_order_mode_textview);
            
            OrderModeTextView =
                view.FindViewById<TextView>(Resource.Id.order_confirmation_info_order_mode_description_textview);

            NotifyStoreButton =
                view.FindViewById<Button>(Resource.Id.order_confirmation_info_notify_store_button);
        }
    }
}
