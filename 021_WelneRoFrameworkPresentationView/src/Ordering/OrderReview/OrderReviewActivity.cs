/*
 * Hosts the order review screen: OnCreate inflates the layout, builds view holders around its
 * sections and may insert a rewards fragment supplied through RewardsSectionOrderReviewFactory.
 * Bind then wires those holders and views to OrderReviewViewModel. The empty-order flag switches
 * the screen between the empty-state component and the scrollable content with its checkout
 * button. When the view model raises a highlight request, the activity looks up a registered
 * validatable holder by key, scrolls its view into sight and moves focus to its inline error
 * message. Back and up navigation both go to the view model's back command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;
using FlexiMvvm;
using ActivityIndicatorView = WelneRo.Framework.Views.ActivityIndicatorView;
using Fragment = AndroidX.Fragment.App.Fragment;
using Object = Java.Lang.Object;
using View = Android.Views.View;
using Window = Android.Views.Window;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderReview
{
    [Theme(Desired = "Order")]
    [Activity(WindowSoftInputMode = SoftInput.AdjustResize)]
    public class OrderReviewActivity : BindableAppCompatActivityBase<OrderReviewViewModel, OrderReviewParameters>
{
    private TextView _titleTextView;
    
    /// <summary>
    /// Holders that a highlight request can target; filled in OnCreate and searched by Key in
    /// HighlightInvalidFieldInteraction_Requested.
    /// </summary>
    private List<IValidatableViewHolder> ValidatableViewHolders { get; } = new List<IValidatableViewHolder>();
    
    /// <summary>
    /// Looked up on first access and cached in _titleTextView, so it can only be used after
    /// SetContentView has run.
    /// </summary>
    private TextView TitleTextView => _titleTextView ??=
        (TextView)FindViewById<TextView>(Resource.Id.order_review_title_textview).NotNull(nameof(TitleTextView));

    private OrderReviewSummaryViewHolder OrderReviewSummaryViewHolder { get; set; }

    private OrderReviewTotalViewHolder OrderReviewTotalViewHolder { get; set; }

    private OrderDetailsViewHolder OrderDetailsViewHolder { get; set; }

    private Button ProceedToCheckoutButton { get; set; }

    private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

    private ScrollableAlternativeScreenStateComponentViewHolder EmptyStateViewHolder { get; set; }
    private ScrollableAlternativeScreenStateComponent EmptyStateView { get; set; }
    private NestedScrollView ContentScrollView { get; set; }
    
    private ConstraintLayout ProceedToCheckoutButtonContainer { get; set; }
    
    private InlineMessageViewHolder InlineMessageViewHolder { get; set; }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        // The theme is applied before SetContentView so the inflated layout picks up its
        // attributes; if no theme is found, the current theme stays.
        if (ThemeManager.TryGetTheme(this, out var theme))
        {
            SetTheme(theme);
        }

        // Every FindViewById below depends on this layout being set first.
        SetContentView(Resource.Layout.activity_order_review);
        this.AdjustToolbar(Resource.Id.order_review_toolbar);
        TitleTextView.Text = Strings.OrderReview_Title;
        OrderReviewSummaryViewHolder = new OrderReviewSummaryViewHolder(view: FindViewById(Resource.Id.order_review_summary_container));
        OrderReviewTotalViewHolder = new OrderReviewTotalViewHolder(
            view: FindViewById(Resource.Id.order_review_total_container));

        ProceedToCheckoutButton = FindViewById<Button>(Resource.Id.order_review_to_checkout_button);

        // Null when no factory method has been registered, in which case no transaction is made
        // and the rewards container stays empty.
        var rewardsFragment = RewardsSectionOrderReviewFactory.Create();

        if (rewardsFragment != null)
        {
            var fragmentTransaction = SupportFragmentManager.BeginTransaction();

            fragmentTransaction.Replace(Resource.Id.order_review_rewards_container, rewardsFragment);

            fragmentTransaction.Commit();
        }

        var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.order_review_products_indicator_view);
        ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);

        OrderDetailsViewHolder = new OrderDetailsViewHolder(FindViewById(Resource.Id.order_review_details));
        ContentScrollView = FindViewById<NestedScrollView>(Resource.Id.order_review_content_scrollview);
        ProceedToCheckoutButtonContainer = FindViewById<ConstraintLayout>(Resource.Id.order_review_to_checkout_container);

        EmptyStateView = FindViewById<ScrollableAlternativeScreenStateComponent>(Resource.Id.empty_scrollable_alternative_screen_state_component);
        EmptyStateViewHolder = new ScrollableAlternativeScreenStateComponentViewHolder(EmptyStateView);

        var inlineMessageView = FindViewById<InlineMessageView>(Resource.Id.order_review_validation_inline_message_view);
        InlineMessageViewHolder = new InlineMessageViewHolder(inlineMessageView);

        // Only these two holders can be highlighted; a request whose key matches neither is
        // ignored.
        ValidatableViewHolders.Add(OrderDetailsViewHolder.OrderTableNumberViewHolder);
        ValidatableViewHolders.Add(OrderReviewTotalViewHolder.OrderTotalViewHolder);

        // Subscribed only after the list above is filled, so a request handled from here on finds
        // both holders.
        ViewModel.HighlightInvalidFieldInteraction.RequestedWeakSubscribe(HighlightInvalidFieldInteraction_Requested);
    }

    private void HighlightInvalidFieldInteraction_Requested(object sender, InteractionRequestedEventArgs<string> e)
    {
        // When more than one holder has the same key, the one added earlier wins.
        var fieldView = ValidatableViewHolders.FirstOrDefault(fieldView => fieldView.Key == e.Request);

        var view = fieldView?.View;

        if (view == null)
        {
            return;
        }

        // Scrolling happens even when the holder has no inline error view, so the field is at
        // least brought on screen.
        ContentScrollView.ScrollToVisible(view);

        if (fieldView.ErrorView is not InlineMessageView inlineMessageView)
        {
            return;
        }

        // Making the view focusable in touch mode lets RequestFocus succeed while the device is in
        // touch mode; the accessibility-focus event on the message text then lets screen readers
        // announce the error.
        inlineMessageView.FocusableInTouchMode = true;
        inlineMessageView.RequestFocus();
        inlineMessageView.MessageTextView.SendAccessibilityEvent(EventTypes.ViewAccessibilityFocused);
    }

    public override void Bind(BindingSet<OrderReviewViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        // Both holders get the activity's own view model directly rather than through a binding,
        // once, when Bind runs.
        OrderReviewSummaryViewHolder.SetViewModel(ViewModel);
        OrderReviewTotalViewHolder.SetViewModel(ViewModel);

        bindingSet.Bind(Window).For(v => v.PreventTakingScreenshotBinding()).To(vm => vm.PreventTakingScreenshot);

        // The toolbar home item uses the same command as OnSupportNavigateUp and OnBackPressed.
        bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.NavigateBackCommand);

        bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);

        bindingSet.Bind(ProceedToCheckoutButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToCheckoutCommand);
        
        bindingSet.Bind(OrderDetailsViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.OrderDetailsViewModel);
        
        bindingSet.Bind(EmptyStateViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.EmptyStateViewModel);
        // One flag drives three visibilities: the empty-state view uses VisibleGoneValueConverter,
        // while the content and the checkout container use the inverted converter, so the empty
        // view and the content are shown in opposite cases.
        bindingSet.Bind(EmptyStateView).For(v => v.VisibilityBinding()).To(vm => vm.IsEmptyOrder).WithConversion<VisibleGoneValueConverter>();
        bindingSet.Bind(ContentScrollView).For(v => v.VisibilityBinding()).To(vm => vm.IsEmptyOrder).WithConversion<InvertedVisibleGoneValueConverter>();
        bindingSet.Bind(ProceedToCheckoutButtonContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsEmptyOrder).WithConversion<InvertedVisibleGoneValueConverter>();

        bindingSet.Bind(InlineMessageViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ValidationInlineMessageViewModel);
    }

    public override bool DispatchTouchEvent(MotionEvent ev)
    {
        // The touch is dispatched first so the touched view still receives it; then the keyboard
        // is hidden if the touch lies outside an edit text, and the base result is returned
        // unchanged.
        var result = base.DispatchTouchEvent(ev);
        KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);
        return result;
    }

    public override bool OnSupportNavigateUp()
    {
        // Returns true without calling base, so up navigation is left entirely to the command; a
        // null command means nothing happens.
        ViewModel.NavigateBackCommand?.Execute();
        return true;
    }

    public override void OnBackPressed()
    {
        // Base is not called, so default back handling does not finish the activity; leaving the
        // screen is up to NavigateBackCommand, and a null command makes back do nothing.
        ViewModel.NavigateBackCommand?.Execute();
    }
}

    /// <summary>
    /// Static slot through which other code supplies the rewards fragment for this screen; it is
    /// shared by every instance of the activity.
    /// </summary>
    public class RewardsSectionOrderReviewFactory
    {
        private static Func<Fragment> _factoryMethod;

        /// <summary>
        /// Invokes the registered method on each call, so every OnCreate gets whatever it returns
        /// at that moment.
        /// </summary>
        public static Fragment Create() => _factoryMethod?.Invoke();

        /// <summary>
        /// Replaces any earlier method; passing null clears it so Create returns null.
        /// </summary>
        public static void SetFactoryMethod(Func<Fragment> method) => _factoryMethod = method;
    }
}
