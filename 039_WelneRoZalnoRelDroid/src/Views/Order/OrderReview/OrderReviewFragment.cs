/*
 * Shows the order review screen: order type, delivery address, pickup location and time rows, the
 * product list, price and tip views, special instructions, and empty-basket or minimum-order
 * messaging, all kept in step with an OrderReviewViewModel. OnCreateView inflates the layout with
 * any theme ThemeManager finds, stores each view in a field, and builds the list adapter and the
 * inline message holder. Bind reads those fields, so it depends on OnCreateView having filled
 * them, and wires them to view model properties and commands. Each OnResume asks the view model to
 * refresh the order, and a highlight request from the view model scrolls the time row into view
 * when none of it is on screen.
 */
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;
using WelneRo.Framework;
using WelneRo.Framework.Theme;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Order.Tip;
using WelneRo.ZalnoRel.Droid.Views.Shared;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Droid.Views.Shared.InlineMessage;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderReview;
using Xamarin.Essentials;
using BritefenHelper = WelneRo.ZalnoRel.Droid.Utils.BritefenHelper;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderReview
{
    [Theme(Desired = nameof(OrderReview))]
    public class OrderReviewFragment : BindableFragmentBase<OrderReviewViewModel>
    {
        /// <summary>
        /// Theme resource id found by ThemeManager for this fragment; it stays at its default when
        /// no theme is found, and is passed to the inflate call either way.
        /// </summary>
        private int _themeResourceId;
        private RecyclerView _orderReviewProductItemsRecyclerView;
        private OrderReviewProductsRecyclerViewAdapter _orderReviewProductItemsRecyclerViewAdapter;
        private LoadingLayoutView _loadingView;
        private NavigationButton _deliverToButton;
        private NavigationButton _locationNavigationButton;
        private NavigationButton _orderTypeButon;
        private NavigationButton _timeNavigationButton;
        private ImageView _pickUpTimeWarningImageView;
        private InlineMessageView _pickUpTimeInlineMessageView;
        /// <summary>
        /// Wraps the inline message view so that Bind can give it a view model through a binding.
        /// </summary>
        private InlineMessageViewHolder _pickUpTimeInlineMessageViewHolder;
        private OrderPriceView _orderPriceView;
        private AddTipView _addTipView;
        private Button _continueButton;
        private Button _addItemsButton;
        private Button _exploreMenuButton;
        private OrderSpecialInstructionsView _specialInstructionsView;
        private View _contentContainerView;
        private View _emptyBasketView;
        private EmptyStateView _emptyStateView;
        private LinearLayout _minimumOrderValueLayout;
        private TextView _minimumOrderValueTextView;
        private ScrollView _contentScrollView;

        /// <summary>
        /// Set to true only by SetShouldDisplayUpsells; nothing in this class sets it back to
        /// false.
        /// </summary>
        private bool _shouldShowUpsells;

        /// <summary>
        /// Factory with no arguments; the fragment is created without an arguments bundle.
        /// </summary>
        public static OrderReviewFragment NewInstance()
        {
            return new OrderReviewFragment();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Only a successful lookup overwrites the theme id, so a failed lookup leaves the
            // earlier value in place.
            if (ThemeManager.TryGetTheme(this, out int themeId))
            {
                _themeResourceId = themeId;
            }

            var view = inflater.Inflate(Resource.Layout.fragment_orderreview, container, false, _themeResourceId);

            var loadingViewHolder = view.FindViewById<FrameLayout>(Resource.Id.orderreview_progress_view_holder);
            _loadingView = new LoadingLayoutView(loadingViewHolder);

            _orderTypeButon = view.FindViewById<NavigationButton>(Resource.Id.order_review_order_type_button);
            // The order type, deliver-to and location rows hide their bottom divider, while the
            // time row keeps its own.
            _orderTypeButon.IsBottomDividerVisible = false;

            _orderTypeButon.Header = Common.Resources.Strings.Delivery_LocationBar_Order_Type;

            _deliverToButton = view.FindViewById<NavigationButton>(Resource.Id.order_review_deliver_to_button);
            _deliverToButton.IsBottomDividerVisible = false;
            _deliverToButton.Header = Common.Resources.Strings.Delivery_LocationBar_Delivery_To;

            _locationNavigationButton = view.FindViewById<NavigationButton>(Resource.Id.order_review_location_navigation_button);
            _locationNavigationButton.IsBottomDividerVisible = false;

            _timeNavigationButton = view.FindViewById<NavigationButton>(Resource.Id.order_review_time_navigation_button);

            _pickUpTimeInlineMessageView = view.FindViewById<InlineMessageView>(Resource.Id.order_review_inline_message_view);

            _pickUpTimeInlineMessageViewHolder = new InlineMessageViewHolder(_pickUpTimeInlineMessageView);

            _pickUpTimeWarningImageView = view.FindViewById<ImageView>(Resource.Id.order_review_time_warning_image_view);
            // Sets a starting icon; the binding on the view model's pickup time message type
            // replaces it once bindings run.
            _pickUpTimeWarningImageView.SetImageResource(Resource.Drawable.ic_warning_yellow);

            _orderReviewProductItemsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.order_review_product_items_recycler_view);
            // Turns off the list's own nested scrolling, so the list does not take scroll gestures
            // for itself.
            _orderReviewProductItemsRecyclerView.NestedScrollingEnabled = false;
            _orderReviewProductItemsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));

            // The adapter is given the view model here, so ViewModel must already be set by the
            // time the view is created.
            _orderReviewProductItemsRecyclerViewAdapter = new OrderReviewProductsRecyclerViewAdapter(_orderReviewProductItemsRecyclerView, ViewModel);
            _orderReviewProductItemsRecyclerView.SetAdapter(_orderReviewProductItemsRecyclerViewAdapter);

            _orderPriceView = view.FindViewById<OrderPriceView>(Resource.Id.order_review_price_view);
            // The tip view is looked up inside the price view rather than in the fragment's root
            // view.
            _addTipView = _orderPriceView.FindViewById<AddTipView>(Resource.Id.orderprice_tip_add_view);
            // Rows for a tip of zero are not shown in the price breakdown.
            _orderPriceView.IsZeroTipsVisible = false;

            _continueButton = view.FindViewById<Button>(Resource.Id.order_review_continue_button);

            _addItemsButton = view.FindViewById<Button>(Resource.Id.order_review_add_more_items_button);

            _specialInstructionsView = view.FindViewById<OrderSpecialInstructionsView>(Resource.Id.order_review_special_instructions_view);

            _contentContainerView = view.FindViewById<View>(Resource.Id.order_review_content_container);

            // Empty State
            _emptyBasketView = view.FindViewById<View>(Resource.Id.order_review_empty_basket_view);
            _emptyStateView = view.FindViewById<EmptyStateView>(Resource.Id.order_review_empty_state_view);
            // The empty state texts are fixed strings set once here, not bound to the view model.
            _emptyStateView.TitleTextView.Text = Common.Resources.Strings.OrderReview_EmptyState_Title;
            _emptyStateView.DetailsTextView.Text = Common.Resources.Strings.OrderReview_EmptyState_Subtitle;

            _exploreMenuButton = view.FindViewById<Button>(Resource.Id.order_review_explore_menu_button);

            // Min value messaging
            _minimumOrderValueLayout = view.FindViewById<LinearLayout>(Resource.Id.order_review_min_order_warning_layout);
            _minimumOrderValueTextView = view.FindViewById<TextView>(Resource.Id.order_review_min_order_value_text);
            _contentScrollView = view.FindViewById<ScrollView>(Resource.Id.order_review_content_scroll_view);

            // Links the view model's highlight-time request to the scroll handler below; the
            // handler checks the scroll view before using it.
            InteractionExtensions.RequestedWeakSubscribe(ViewModel.HighlightOrderTimeInteraction, HighlightOrderTimeInteraction_Requested);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runs after the base resume, so the order is reloaded each time the screen comes back
            // to the foreground, not only the first time.
            ViewModel.RefreshOrderCommand.Execute();
            BritefenHelper.Engage("reviewBasket");
        }

        public override void Bind(BindingSet<OrderReviewViewModel> bindingSet)
        {
            // Base bindings are registered first, and the bindings for this screen are added after
            // them.
            base.Bind(bindingSet);

            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            bindingSet.Bind(_orderTypeButon).For(v => v.TextBinding()).To(vm => vm.OrderTypeValue);
            bindingSet.Bind(_orderTypeButon).For(v => v.ClickBinding()).To(vm => vm.ChangeOrderTypeCommand);

            bindingSet.Bind(_deliverToButton).For(v => v.TextBinding()).To(vm => vm.DeliveryToAddress);
            // Text and visibility of the deliver-to row both come from DeliveryToAddress; the
            // converter turns that string into a visibility, so the row can be hidden by the
            // address value alone.
            bindingSet.Bind(_deliverToButton).For(v => v.VisibilityBinding()).To(vm => vm.DeliveryToAddress).WithConversion<StringToGoneValueConverter>();
            bindingSet.Bind(_deliverToButton).For(v => v.ClickBinding()).To(vm => vm.ChangeUserAddressCommand);

            bindingSet.Bind(_locationNavigationButton).For(v => v.NavigationButtonHeaderTextBinding()).To(vm => vm.RestaurantTitle);
            bindingSet.Bind(_locationNavigationButton).For(v => v.TextBinding()).To(vm => vm.PickupLocation);
            bindingSet.Bind(_locationNavigationButton).For(v => v.ClickBinding()).To(vm => vm.ChangeRestaurantCommand);
            // The location row's accessibility description comes from its own view model property,
            // separate from its visible header and text.
            bindingSet.Bind(_locationNavigationButton).For(v => v.AccessibilityContentDescriptionBinding()).To(vm => vm.PickupLocationDescription);

            bindingSet.Bind(_timeNavigationButton).For(v => v.TextBinding()).To(vm => vm.DispatchTime);
            bindingSet.Bind(_timeNavigationButton).For(v => v.NavigationButtonHeaderTextBinding()).To(vm => vm.OrderToCustomerTimeTitle);
            bindingSet.Bind(_timeNavigationButton).For(v => v.ClickBinding()).To(vm => vm.ChoosePickupTimeCommand);
            bindingSet.Bind(_timeNavigationButton).For(v => v.AccessibilityContentDescriptionBinding()).To(vm => vm.PickupTimeDescription);

            // The selected time text and the placeholder below are driven by the same
            // IsOrderTimeSelected flag, through a converter and its inverted counterpart.
            bindingSet.Bind(_timeNavigationButton.TextTextView).For(v => v.VisibilityBinding()).To(vm => vm.IsOrderTimeSelected).WithConversion<VisibleInvisibleValueConverter>();

            bindingSet.Bind(_timeNavigationButton.PlaceholderTextView).For(v => v.TextBinding()).To(vm => vm.DispatchTimePlaceholder);
            bindingSet.Bind(_timeNavigationButton.PlaceholderTextView).For(v => v.VisibilityBinding()).To(vm => vm.IsOrderTimeSelected).WithConversion<InvertedVisibleInvisibleValueConverter>();

            // The warning icon's visibility is tied to IsPickupTimeValid through an inverting
            // converter, and its image comes from the type of the pickup time inline message.
            bindingSet.Bind(_pickUpTimeWarningImageView).For(v => v.VisibilityBinding()).To(vm => vm.IsPickupTimeValid).WithConversion<InvertVisibleGoneValueConverter>();
            bindingSet.Bind(_pickUpTimeWarningImageView).For(v => v.SetImageResourceBinding()).To(vm => vm.PickupTimeInlineMessage.MessageType).WithConversion<InlineMessageTypeImageValueConverter>();

            bindingSet.Bind(_pickUpTimeInlineMessageViewHolder).For(v => v.ViewModelBinding()).To(vm => vm.PickupTimeInlineMessage);

            // The product list items and item taps both go through the adapter; tapping an item
            // runs CustomizeProductCommand.
            bindingSet.Bind(_orderReviewProductItemsRecyclerViewAdapter).For(v => v.ItemsBinding()).To(vm => vm.ProductItems);
            bindingSet.Bind(_orderReviewProductItemsRecyclerViewAdapter).For(v => v.ItemClickedBinding()).To(vm => vm.CustomizeProductCommand);

            bindingSet.Bind(_orderPriceView).For(v => v.ViewModelBinding()).To(vm => vm.OrderPriceDetails);
            // The tip view gets its view model separately from the price view that contains it.
            bindingSet.Bind(_addTipView).For(v => v.ViewModelBinding()).To(vm => vm.TipViewModel);

            bindingSet.Bind(_continueButton).For(v => v.TextBinding()).To(vm => vm.ContinueButtonText);
            bindingSet.Bind(_continueButton).For(v => v.ClickBinding()).To(vm => vm.ContinueCommand);

            bindingSet.Bind(_addItemsButton).For(v => v.ClickBinding()).To(vm => vm.AddItemsCommand);

            // Two-way binding: text typed into the field is written back to SpecialInstructions,
            // and changes to that property update the field.
            bindingSet.Bind(_specialInstructionsView.EditTextView).For(v => v.TextAndTextChangedBinding()).To(vm => vm.SpecialInstructions).TwoWay();
            bindingSet.Bind(_specialInstructionsView).For(v => v.VisibilityBinding()).To(vm => vm.IsSpecialInstructionsAvailable).WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(_exploreMenuButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToMenuCommand);

            // The empty basket view and the content container follow two separate flags, IsEmpty
            // and IsContentVisible; nothing in this class ties one to the other.
            bindingSet.Bind(_emptyBasketView).For(v => v.VisibilityBinding()).To(vm => vm.IsEmpty).WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(_contentContainerView).For(v => v.VisibilityBinding()).To(vm => vm.IsContentVisible).WithConversion<VisibleGoneValueConverter>();

            // Min value
            bindingSet.Bind(_minimumOrderValueLayout).For(v => v.VisibilityBinding()).To(vm => vm.IsDispatchMinValueWarning).WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(_minimumOrderValueTextView).For(v => v.TextBinding()).To(vm => vm.MinValueWarningMessage);
            bindingSet.Bind(_orderPriceView.SubtotalWarningIcon).For(v => v.VisibilityBinding()).To(vm => vm.IsDispatchMinValueWarning).WithConversion<VisibleGoneValueConverter>();
        }

        /// <summary>
        /// Handles the view model's request to draw attention to the order time row; the string
        /// payload of the request is not used here.
        /// </summary>
        private void HighlightOrderTimeInteraction_Requested(object sender, InteractionRequestedEventArgs<string> e)
        {
            // Skips all work when IsAlive reports that the scroll view can no longer be used, for
            // example when the request arrives after the view is torn down.
            if (this._contentScrollView.IsAlive())
            {
                var rect = new Rect();
                _contentScrollView.GetHitRect(rect);

                // GetLocalVisibleRect overwrites rect with the part of the time button that is
                // visible and returns false when none of it is, so a row that is even partly on
                // screen is left alone.
                if (!_timeNavigationButton.GetLocalVisibleRect(rect))
                {
                    // Scrolls smoothly to the button's Top, which is its offset inside its parent
                    // view.
                    _contentScrollView.SmoothScrollTo(0, _timeNavigationButton.Top);
                }
            }
        }

        /// <summary>
        /// Marks that upsells should be shown; it only sets the flag and calls nothing else.
        /// </summary>
        internal void SetShouldDisplayUpsells()
        {
            _shouldShowUpsells = true;
        }
    }
}
