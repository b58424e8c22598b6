/*
 * A frame-layout control that inflates a location bar with two alternate panels: a compact summary
 * panel and an expanded details panel. Both constructors run the same Init, which looks up the
 * child views and exposes them as read-only properties for callers to fill in. Init also sets two
 * fixed labels from shared string resources and wraps a loading frame in a LoadingLayoutView.
 * Tapping the compact panel, or the close button inside the expanded panel, swaps which of the two
 * panels is visible. Init sets no visibility, so the starting panel comes from the inflated
 * layout.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class LocationBar : FrameLayout
    {
        /// <summary>
        /// Used when the bar is built in code; the activity serves as the context for inflation.
        /// </summary>
        public LocationBar(Android.App.Activity activity)
            : base(activity)
        {
            Init(activity);
        }

        /// <summary>
        /// Used when the bar is inflated from XML; the attributes go only to the base class, and
        /// Init reads none of them.
        /// </summary>
        public LocationBar(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init(context);
        }

        //short screen info
        public RelativeLayout ShortView { get; private set; }

        /// <summary>
        /// This property and the two below are looked up inside ShortView, so their ids must belong
        /// to that panel or the lookup gives null.
        /// </summary>
        public TextView ShortViewOrderTypeText { get; private set; }

        public TextView ShortViewLocationText { get; private set; }

        public TextView ShortViewSubLocationText { get; private set; }

        //maximized screen info
        public RelativeLayout FullView { get; private set; }

        /// <summary>
        /// Looked up from the whole control rather than from FullView, so this view may sit
        /// anywhere in the inflated layout.
        /// </summary>
        public LinearLayout FullViewDeliveryToView { get; private set; }

        public ImageButton FullViewCloseButton { get; private set; }

        public TextView FullViewOrderTypeTitleText { get; private set; }

        public TextView FullViewOrderTypeText { get; private set; }

        public TextView FullViewDirectionToTitleText { get; private set; }

        public TextView FullViewDirectionToText { get; private set; }

        public TextView FullViewDirectionFromTitleText { get; private set; }

        public TextView FullViewDirectionFromText { get; private set; }

        /// <summary>
        /// This property and the two below are also searched from the whole control, not just from
        /// FullView.
        /// </summary>
        public View FullViewDeliveryToDividerView { get; private set; }

        public TextView FullViewDirectionOpenStateText { get; private set; }

        public TextView FullViewDirectionTimeText { get; private set; }

        /// <summary>
        /// Wraps the loading frame found in Init; callers drive the loading state through this
        /// object.
        /// </summary>
        public LoadingLayoutView LoadingView { get; private set; }

        private void Init(Context context)
        {
            // Passing this as the root attaches the inflated views as children, which is what lets
            // the FindViewById calls below on this control find them.
            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.activity_no_header_location_bar_control, this);

            // init short view
            ShortView = FindViewById<RelativeLayout>(Resource.Id.NoHeader_LocationBarControl_ShowLocationDetailView);
            ShortViewOrderTypeText = ShortView.FindViewById<TextView>(Resource.Id.locationview_noheader_short_OrderTypeText);
            ShortViewLocationText = ShortView.FindViewById<TextView>(Resource.Id.locationview_noheader_short_LocationText);
            ShortViewSubLocationText = ShortView.FindViewById<TextView>(Resource.Id.locationview_noheader_short_SubLocationText);

            // The edit label is not kept as a property; its text is set once here and callers
            // cannot reach it through the control.
            var shortViewEditText = ShortView.FindViewById<TextView>(Resource.Id.locationview_noheader_short_EditText);
            shortViewEditText.Text = Strings.LocationBar_Edit_Label;

            // init full view
            FullView = FindViewById<RelativeLayout>(Resource.Id.NoHeader_LocationBarControl_HideLocationDetailView);
            FullViewDeliveryToView = FindViewById<LinearLayout>(Resource.Id.NoHeader_LocationBarControl_DeliveryToView);
            var fullViewDeliveryToTitleText = FullView.FindViewById<TextView>(Resource.Id.NoHeader_LocationBarControl_DeliveryToView_Title);
            // The title is fixed from the string resources here; the other title views are left
            // for callers to fill.
            fullViewDeliveryToTitleText.Text = Strings.Delivery_LocationBar_Confirm_Order_Details;
            FullViewCloseButton = FullView.FindViewById<ImageButton>(Resource.Id.NoHeader_LocationBarControl_CloseButton);
            FullViewOrderTypeTitleText = FullView.FindViewById<TextView>(Resource.Id.NoHeader_LocationBarControl_OrderTypeTitle);
            FullViewOrderTypeText = FullView.FindViewById<TextView>(Resource.Id.NoHeader_LocationBarControl_OrderTypeText);
            FullViewDirectionToTitleText = FullView.FindViewById<TextView>(Resource.Id.NoHeader_LocationBarControl_DirectionToTitle);
            FullViewDirectionToText = FullView.FindViewById<TextView>(Resource.Id.NoHeader_LocationBarControl_DirectionToText);
            FullViewDirectionFromTitleText = FullView.FindViewById<TextView>(Resource.Id.NoHeader_LocationBarControl_DirectionFromTitle);
            FullViewDirectionFromText = FullView.FindViewById<TextView>(Resource.Id.NoHeader_LocationBarControl_DirectionFromText);
            FullViewDeliveryToDividerView = FindViewById<View>(Resource.Id.NoHeader_LocationBarControl_DividerView);
            FullViewDirectionOpenStateText = FindViewById<TextView>(Resource.Id.NoHeader_LocationBarControl_DirectionOpenStateText);
            FullViewDirectionTimeText = FindViewById<TextView>(Resource.Id.NoHeader_LocationBarControl_DirectionTimeText);

            // init loading view
            var fullView = FindViewById<FrameLayout>(Resource.Id.LocationBarControl_LoadingView);
            LoadingView = new LoadingLayoutView(fullView);

            // init events subscriptions
            ShortView.Click += OnToggleAreaClicked;
            // Both taps go to the same handler, so the close button and the compact panel act as
            // one toggle.
            FullViewCloseButton.Click += OnToggleAreaClicked;
        }

        private void OnToggleAreaClicked(object sender, EventArgs e)
        {
            ToggleView();
        }

        private void ToggleView()
        {
            // Only an exactly Visible compact panel counts as shown. For example, Visible switches
            // to the full panel, while Gone or Invisible both switch back to the compact one.
            if (ShortView.Visibility == Android.Views.ViewStates.Visible)
            {
                // Both panels are set on every toggle, so exactly one is visible afterwards, even
                // if the layout began with both shown or both hidden.
                ShortView.Visibility = ViewStates.Gone;
                FullView.Visibility = ViewStates.Visible;
            }
            else
            {
                ShortView.Visibility = ViewStates.Visible;
                FullView.Visibility = ViewStates.Gone;
            }
        }
    }
}
