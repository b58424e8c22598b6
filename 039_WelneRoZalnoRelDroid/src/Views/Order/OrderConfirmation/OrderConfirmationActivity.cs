/*
 * Hosts the order confirmation screen, turning OrderConfirmationViewModel state into a receipt
 * list, price summary, pickup or delivery details, payment lines and loyalty or guest prompts.
 * OnCreate applies the resolved theme, inflates the layout, stores every widget in a field and
 * wires the receipt RecyclerView to its adapter. Bind then connects those fields to view model
 * properties and commands, so it depends on OnCreate having assigned them first. Back presses and
 * close, done, navigate, phone and favorite taps are all handed to the view model rather than
 * handled here. Each resume also reports an "orderConfirmed" event through BritefenHelper.
 */
using Android.Animation;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using Android.Content;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Theme;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderConfirmation;
using AndroidX.AppCompat.App;
using Google.Android.Material.AppBar;
using AndroidX.ConstraintLayout.Widget;
using FFImageLoading.Views;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderConfirmation
{

  /// <summary>
  /// Locked to portrait; the style named here is only the starting theme, because OnCreate later
  /// calls SetTheme with whatever ThemeManager resolves.
  /// </summary>
  [Theme(Desired = "OrderConfirmation")]
  [Activity(Theme = "@style/AppTheme.NoActionBar.Dark", ScreenOrientation = ScreenOrientation.Portrait)]
  public class OrderConfirmationActivity : BindableAppCompatActivityBase<OrderConfirmationViewModel, OrderConfirmationViewModelParameters>
  {
    /// <summary>
    /// Holds the theme resource from ThemeManager; when no theme is found it keeps its default of
    /// zero, and that value still reaches SetTheme.
    /// </summary>
    private int _themeResourceId;
    /// <summary>
    /// Wraps the root FrameLayout so the loading indicator can be shown or hidden from the view
    /// model's IsLoading flag.
    /// </summary>
    private LoadingLayoutView _loadingView;
    private ViewGroup _orderConfirmationLocationContainer;
    private TextView _orderConfirmationOrderNumberTextview;
    private TextView _orderConfirmationLocationTextview;
    private TextView _orderConfirmationGiftCardTextview;
    private TextView _orderConfirmationCreditCardTextview;
    private ImageButton _orderConfirmationOrderCloseImageButton;
    private Button _orderConfirmationOrderDoneButton;
    private ImageButton _orderConfirmationLocateButton;
    private ImageButton _orderConfirmationPhoneButton;
    private ImageButton _orderConfirmationLocationFavoriteButton;
    private RecyclerView _completedOrderDetailsReceiptRecyclerView;
    private OrderConfirmationPriceView _priceView;
    /// <summary>
    /// Built in OnCreate from the view model and the RecyclerView; its item list is filled through
    /// the ItemsBinding in Bind, not set directly here.
    /// </summary>
    private OrderConfirmationReceiptRecyclerViewAdapter _completedOrderDetailsReceiptRecyclerViewAdapter;
    private JoinGuestView _joinGuestView;
    private PointsCountView _pointsCountView;
    private LinearLayout _pickUpWrapperView;
    private LinearLayout _deliveryWrapperView;
    private TextView _deliveryToText;
    private TextView _deliveryFromText;
    private ImageButton _deliveryPhoneButton;
    private TextView _orderTimeTextView;
    private TextView _orderDateTextView;
    private TextView _orderTimeDescriptionTextView;
    private TextView _orderConfirmationTitle;
    private LinearLayout _orderTrackingInfo;

    /// <summary>
    /// base.OnBackPressed is not called, so the activity does not finish by default; the view
    /// model's navigation decides where the user goes, and the returned task is not awaited.
    /// </summary>
    public override void OnBackPressed()
    {
      ViewModel.NavigateToProperScreenAsync();
    }
    protected override void OnCreate(Bundle savedInstanceState)
    {
      // Runs the base setup first, so ViewModel is already available when the receipt adapter is
      // created further down.
      base.OnCreate(savedInstanceState);

      if (ThemeManager.TryGetTheme(this, out var themeResourceId))
      {
        _themeResourceId = themeResourceId;
      }

      // The theme has to be applied before SetContentView, because views inflated afterwards read
      // their styling from the theme active at inflation time.
      SetTheme(_themeResourceId);
      SetContentView(Resource.Layout.order_confirmation_layout);
      var frameLayout = FindViewById<FrameLayout>(Resource.Id.activity_layout);
      _loadingView = new LoadingLayoutView(frameLayout);
      _orderConfirmationLocationContainer = FindViewById<RelativeLayout>(Resource.Id.location_container);
      _orderConfirmationOrderNumberTextview = FindViewById<TextView>(Resource.Id.order_confirmation_order_number_textview);
      _orderConfirmationLocationTextview = FindViewById<TextView>(Resource.Id.location_textview);
      _orderConfirmationGiftCardTextview = FindViewById<TextView>(Resource.Id.gift_card_number);
      _orderConfirmationCreditCardTextview = FindViewById<TextView>(Resource.Id.credit_card_number);
      _orderConfirmationOrderCloseImageButton = FindViewById<ImageButton>(Resource.Id.order_confirmation_order_close_imagebutton);
      _orderConfirmationOrderDoneButton = FindViewById<Button>(Resource.Id.order_confirmation_order_done_button);
      _orderConfirmationLocateButton = FindViewById<ImageButton>(Resource.Id.order_confirmation_locate_button);
      _orderConfirmationPhoneButton = FindViewById<ImageButton>(Resource.Id.order_confirmation_phone_button);
      _orderConfirmationLocationFavoriteButton = FindViewById<ImageButton>(Resource.Id.order_confirmation_location_favorite_button);
      _completedOrderDetailsReceiptRecyclerView = FindViewById<RecyclerView>(Resource.Id.order_confirmation_receipt_recyclerview);
      _priceView = FindViewById<OrderConfirmationPriceView>(Resource.Id.order_confirmation_price_view);

      // The adapter takes the same ViewModel instance the activity binds, so receipt rows and the
      // rest of the screen read one shared state.
      _completedOrderDetailsReceiptRecyclerViewAdapter = new OrderConfirmationReceiptRecyclerViewAdapter(ViewModel, _completedOrderDetailsReceiptRecyclerView);
      _completedOrderDetailsReceiptRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
      _completedOrderDetailsReceiptRecyclerView.SetAdapter(_completedOrderDetailsReceiptRecyclerViewAdapter);

      _joinGuestView = FindViewById<JoinGuestView>(Resource.Id.join_guest_view);
      _pointsCountView = FindViewById<PointsCountView>(Resource.Id.order_confirmation_points);
      _pickUpWrapperView = FindViewById<LinearLayout>(Resource.Id.order_confirmation_pickup_wrapper);
      _deliveryWrapperView = FindViewById<LinearLayout>(Resource.Id.order_confirmation_delivery_wrapper);
      // These static captions are set once from localized Strings and never bound, so they do not
      // change while the screen is open.
      FindViewById<TextView>(Resource.Id.delivery_to_text_static).Text = Strings.Order_Confirmation_Deliver_To_Text;
      _deliveryToText = FindViewById<TextView>(Resource.Id.delivery_to_text);
      FindViewById<TextView>(Resource.Id.delivery_from_text_static).Text = Strings.OrderLocation_Dispatch_Title;
      _deliveryFromText = FindViewById<TextView>(Resource.Id.location_delivery_textview);
      _deliveryPhoneButton = FindViewById<ImageButton>(Resource.Id.order_confirmation_delivery_phone_button);
      FindViewById<TextView>(Resource.Id.order_confirmation_tracking_info_header).Text = Strings.Order_Confirmation_DeliveryTrackInfo;
      _orderTimeTextView = FindViewById<TextView>(Resource.Id.order_time_datetextview);
      _orderDateTextView = FindViewById<TextView>(Resource.Id.order_date_daytextview);
      _orderTimeDescriptionTextView = FindViewById<TextView>(Resource.Id.order_time_descriptiontextview);
      _orderConfirmationTitle = FindViewById<TextView>(Resource.Id.order_confirmation_title);
      _orderTrackingInfo = FindViewById<LinearLayout>(Resource.Id.order_confirmation_tracking_information);
    }

    /// <summary>
    /// Each binding reads a widget field assigned in OnCreate, so a field left null there would
    /// fail here; several widgets carry more than one binding, for text, visibility, click and
    /// accessibility description.
    /// </summary>
    public override void Bind(BindingSet<OrderConfirmationViewModel> bindingSet)
    {
      base.Bind(bindingSet);

      // The loading overlay follows ActivityIndicatorViewModel.IsLoading, so the view model owns
      // when the spinner appears.
      bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding())
                                   .To(vm => vm.ActivityIndicatorViewModel.IsLoading);
      bindingSet.Bind(_completedOrderDetailsReceiptRecyclerViewAdapter).For(v => v.ItemsBinding())
                                                                       .To(vm => vm.ReceiptItems);
      bindingSet.BindDefault(_orderConfirmationOrderNumberTextview).To(vm => vm.OrderNumberText);
      bindingSet.Bind(_orderConfirmationLocationContainer).For(v => v.AccessibilityContentDescriptionBinding())
                                                          .To(vm => vm.LocationContainerDescription);
      bindingSet.BindDefault(_orderConfirmationLocationTextview).To(vm => vm.Location);
      // Text comes from GiftCard while visibility follows GiftCardNumber, so the line is shown or
      // hidden by the raw number even though it displays the formatted value; the credit card
      // lines below use the same split.
      bindingSet.Bind(_orderConfirmationGiftCardTextview).For(v => v.TextBinding()).To(vm => vm.GiftCard);
      bindingSet.Bind(_orderConfirmationGiftCardTextview)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.GiftCardNumber)
                .WithConversion<StringToGoneValueConverter>();
      bindingSet.Bind(_orderConfirmationCreditCardTextview).For(v => v.TextBinding()).To(vm => vm.CreditCard);
      bindingSet.Bind(_orderConfirmationCreditCardTextview)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.CreditCardNumber)
                .WithConversion<StringToGoneValueConverter>();
      // Close, done, locate and phone taps all go straight to view model commands with the same
      // false flag passed to BindDefault.
      bindingSet.BindDefault(_orderConfirmationOrderCloseImageButton, false).To(vm => vm.CloseCommand);
      bindingSet.BindDefault(_orderConfirmationOrderDoneButton, false).To(vm => vm.DoneCommand);
      bindingSet.BindDefault(_orderConfirmationLocateButton, false).To(vm => vm.NavigateCommand);
      bindingSet.Bind(_orderConfirmationLocateButton).For(v => v.AccessibilityContentDescriptionBinding())
                .To(vm => vm.LocationOnMapDescription);
      bindingSet.BindDefault(_orderConfirmationPhoneButton, false).To(vm => vm.PhoneCommand);
      // The phone button's visibility is driven by PhoneNumber through the string converter,
      // separately from the PhoneCommand it triggers.
      bindingSet.Bind(_orderConfirmationPhoneButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.PhoneNumber)
                .WithConversion<StringToGoneValueConverter>();
      bindingSet.Bind(_orderConfirmationPhoneButton).For(v => v.AccessibilityContentDescriptionBinding())
                .To(vm => vm.PhoneLocationDescription);
      bindingSet.Bind(_orderConfirmationLocationFavoriteButton)
                .For(v => v.ClickBinding(false))
                .To(vm => vm.FavoriteCommand);
      // Besides the click and visibility bindings, the favorite button swaps its image through a
      // custom binding fed by IsFavoriteLocation.
      bindingSet.Bind(_orderConfirmationLocationFavoriteButton)
                .For(v => v.SetOrderConfirmationFavoriteImageBinding())
                .To(vm => vm.IsFavoriteLocation);
      bindingSet.Bind(_orderConfirmationLocationFavoriteButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsFavoriteEnabled)
                .WithConversion<VisibleGoneValueConverter>();
      bindingSet.Bind(_orderConfirmationLocationFavoriteButton).For(v => v.AccessibilityContentDescriptionBinding())
      .To(vm => vm.LocationFavoriteButtonDescription);
      bindingSet.Bind(_priceView).For(v => v.ViewModelBinding()).To(vm => vm.OrderPrice);
      // IsGuest drives two views in opposite directions: the join prompt uses the plain converter
      // and the done button the inverting one, so a guest sees the join prompt and a member sees
      // the done button.
      bindingSet.Bind(_joinGuestView).For(v => v.VisibilityBinding()).To(vm => vm.IsGuest).WithConversion<VisibleGoneValueConverter>();
      bindingSet.Bind(_orderConfirmationOrderDoneButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGuest)
                .WithConversion<InvertVisibleGoneValueConverter>();
      // The join button lives inside JoinGuestView and is reached through its JoinNowButton
      // property, so the bound click goes to NavigateToWelcomeCommand.
      bindingSet.Bind(_joinGuestView.JoinNowButton).For(v => v.ClickBinding(false)).To(vm => vm.NavigateToWelcomeCommand);
      bindingSet.Bind(_pointsCountView).For(v => v.VisibilityBinding()).To(vm => vm.IsLoyaltyProgramAvailable).WithConversion<VisibleGoneValueConverter>();
      // PointsCountView has no ready-made binding for its count, so a setter lambda writes each
      // new PointsEarned value into the view's property.
      bindingSet.Bind(_pointsCountView).For(v => v.Bind<PointsCountView, int>(
                              (view, value) => view.PointsEarned = value)).To(vm => vm.PointsEarned);
      // IsPickup picks one of the two wrappers: pickup gets the plain converter and delivery the
      // inverting one, so the flag drives the two wrappers in opposite directions.
      bindingSet.Bind(_pickUpWrapperView).For(v => v.VisibilityBinding())
                                          .To(vm => vm.IsPickup)
                                          .WithConversion<VisibleGoneValueConverter>();
      bindingSet.Bind(_deliveryWrapperView).For(v => v.VisibilityBinding())
                                           .To(vm => vm.IsPickup)
                                           .WithConversion<InvertVisibleGoneValueConverter>();
      bindingSet.Bind(_deliveryToText).For(v => v.TextBinding()).To(vm => vm.DeliveryTo);
      // Location feeds both the pickup location text and this delivery source text, so both
      // wrappers show the same place whichever one is visible.
      bindingSet.Bind(_deliveryFromText).For(v => v.TextBinding()).To(vm => vm.Location);
      // The delivery phone button repeats the pickup phone wiring, with the same command,
      // visibility source and description, since only one of the wrappers is visible at a time.
      bindingSet.BindDefault(_deliveryPhoneButton, false)
                .To(vm => vm.PhoneCommand);
      bindingSet.Bind(_deliveryPhoneButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.PhoneNumber)
                .WithConversion<StringToGoneValueConverter>();
      bindingSet.Bind(_deliveryPhoneButton).For(v => v.AccessibilityContentDescriptionBinding())
                .To(vm => vm.PhoneLocationDescription);
      bindingSet.Bind(_orderTimeTextView).For(v => v.TextBinding()).To(vm => vm.OrderTime);
      bindingSet.Bind(_orderDateTextView).For(v => v.TextBinding()).To(vm => vm.OrderDate);
      bindingSet.Bind(_orderTimeDescriptionTextView).For(v => v.TextBinding()).To(vm => vm.OrderDescription);
      bindingSet.Bind(_orderConfirmationTitle).For(v => v.TextBinding()).To(vm => vm.ConfirmationTitle);
      // Tracking info shares the delivery wrapper's inverted IsPickup binding, so it appears only
      // alongside the delivery details.
      bindingSet.Bind(_orderTrackingInfo)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsPickup)
                .WithConversion<InvertVisibleGoneValueConverter>();
    }
    protected override void OnResume()
    {
      base.OnResume();
      // Runs on each resume, not just on creation, so returning to this screen from another app
      // reports the event again.
      BritefenHelper.Engage("orderConfirmed");
    }
  }
}
