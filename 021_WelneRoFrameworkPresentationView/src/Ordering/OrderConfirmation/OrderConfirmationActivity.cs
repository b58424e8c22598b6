/*
 * Shows the order confirmation screen by inflating its layout, finding the scroll view, buttons
 * and three section views, and wrapping each section in a view holder from an overridable factory.
 * Bind passes sub view models to the holders and ties button clicks, texts and visibility to view
 * model commands and properties. The IsShort flag switches between showing the summary section and
 * showing the Done button. The close button, the Done button and the back key all run
 * CloseCommand, and a scroll-to-top request from the view model scrolls the content back to its
 * start.
 */
using Android.App;
using AndroidX.AppCompat.App;
using AndroidX.Core.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Commands;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using Plugin.CurrentActivity;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    /// <summary>
    /// Concrete activity that fixes the generic base to the order confirmation view model and
    /// parameter types; the attribute names the desired theme.
    /// </summary>
    [Theme(Desired = "OrderConfirmation")]
    [Activity]
    public class OrderConfirmationActivity : OrderConfirmationActivityBase<OrderConfirmationViewModel, OrderConfirmationParameters>
    {
    }

    /// <summary>
    /// Generic so subclasses can reuse the screen with derived view model and parameter types and
    /// replace the view holders through the Create methods.
    /// </summary>
    public class OrderConfirmationActivityBase<TViewModel, TParameters> : BindableAppCompatActivityBase<TViewModel, TParameters>
        where TViewModel : OrderConfirmationViewModel, ILifecycleViewModel<TParameters>
        where TParameters : OrderConfirmationParameters
    {
        NestedScrollView ContentScrollView { get; set; }

        protected Android.Widget.ImageButton CloseButton { get; set; }

        protected OrderConfirmationInfoViewHolder OrderConfirmationInfoViewHolder { get; set; }

        protected OrderConfirmationSummaryViewHolder OrderConfirmationSummaryViewHolder { get; set; }

        protected OrderConfirmationRewardsViewHolder OrderConfirmationRewardsViewHolder { get; set; }

        protected Android.Widget.Button RecentOrdersButton { get; set; }

        protected Android.Widget.Button DoneButton { get; set; }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Runs after base.OnCreate and before SetContentView so the inflated layout picks up
            // the theme; when no theme is found the activity keeps its current one.
            if (ThemeManager.TryGetTheme(this, out var theme))
            {
                SetTheme(theme);
            }

            SetContentView(Resource.Layout.order_confirmation);

            // Every lookup below depends on SetContentView having run first.
            ContentScrollView = FindViewById<NestedScrollView>(Resource.Id.order_confirmation_scroll_view);
            CloseButton = FindViewById<Android.Widget.ImageButton>(Resource.Id.order_confirmation_close_button);
            OrderConfirmationInfoViewHolder = CreateOrderConfirmationInfoViewHolder(FindViewById<OrderConfirmationInfoView>(Resource.Id.order_confirmation_info));
            OrderConfirmationSummaryViewHolder = CreateOrderConfirmationSummaryViewHolder(FindViewById<OrderConfirmationSummaryView>(Resource.Id.order_confirmation_summary));
            // Only the summary holder needs setup, because it creates the adapter that the
            // holder's Bind ties to ProductItems; it has to happen before binding.
            OrderConfirmationSummaryViewHolder.SetupViewHolder();
            OrderConfirmationRewardsViewHolder = CreateOrderConfirmationRewardsViewHolder(FindViewById<OrderConfirmationRewardsView>(Resource.Id.order_confirmation_rewards));
            RecentOrdersButton = FindViewById<Android.Widget.Button>(Resource.Id.order_confirmation_recent_orders_button);
            DoneButton = FindViewById<Android.Widget.Button>(Resource.Id.order_confirmation_done_button);

            // Subscribed last, once ContentScrollView is assigned, because the handler scrolls it.
            ViewModel.ScrollToTopInteraction.RequestedWeakSubscribe(ScrollToTop_Requested);
        }

        /// <summary>
        /// Waits 50 ms, then scrolls the content to its top-left corner (0, 0); the sender and
        /// event arguments are ignored.
        /// </summary>
        async void ScrollToTop_Requested(object sender, EventArgs e)
        {
            await Task.Delay(50);
            ContentScrollView.ScrollTo(0, 0);
        }

        protected virtual OrderConfirmationInfoViewHolder CreateOrderConfirmationInfoViewHolder(OrderConfirmationInfoView view)
        {
            return new OrderConfirmationInfoViewHolder(view);
        }

        protected virtual OrderConfirmationSummaryViewHolder CreateOrderConfirmationSummaryViewHolder(OrderConfirmationSummaryView view)
        {
            return new OrderConfirmationSummaryViewHolder(view);
        }

        protected virtual OrderConfirmationRewardsViewHolder CreateOrderConfirmationRewardsViewHolder(OrderConfirmationRewardsView view)
        {
            return new OrderConfirmationRewardsViewHolder(view);
        }

        public override void Bind(BindingSet<TViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(CloseButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.CloseCommand);

            bindingSet.Bind(OrderConfirmationInfoViewHolder)
                      .For(v => v.SetViewModelBinding())
                      .To(vm => vm.OrderInfoViewModel);

            bindingSet.Bind(OrderConfirmationSummaryViewHolder)
                      .For(v => v.SetViewModelBinding())
                      .To(vm => vm.OrderSummaryViewModel);

            // When IsShort is true the summary is gone and takes no space, and the Done binding
            // below shows Done; when it is false the summary shows and Done is removed.
            bindingSet.Bind(OrderConfirmationSummaryViewHolder.View)
                      .For(v => v.VisibilityBinding())
                      .To(vm => vm.IsShort)
                      .WithConversion<InvertedVisibleGoneValueConverter>();

            bindingSet.Bind(OrderConfirmationRewardsViewHolder)
                      .For(v => v.SetViewModelBinding())
                      .To(vm => vm.OrderRewardsViewModel);

            bindingSet.Bind(RecentOrdersButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateToRecentOrdersCommand);

            bindingSet.Bind(RecentOrdersButton)
                      .For(v => v.TextBinding())
                      .To(vm => vm.ViewRecentOrdersButton);

            // Unlike the Gone converters, this keeps the button's space in the layout when
            // navigation to recent orders is unavailable.
            bindingSet.Bind(RecentOrdersButton)
                      .For(v => v.VisibilityBinding())
                      .To(vm => vm.IsNavigationToRecentOrdersAvailable)
                      .WithConversion<VisibleInvisibleValueConverter>();

            // Done runs the same CloseCommand as the close button and the back key.
            bindingSet.Bind(DoneButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.CloseCommand);

            bindingSet.Bind(DoneButton)
                      .For(v => v.TextBinding())
                      .To(vm => vm.DoneButton);

            bindingSet.Bind(DoneButton)
                      .For(v => v.VisibilityBinding())
                      .To(vm => vm.IsShort)
                      .WithConversion<VisibleGoneValueConverter>();
        }

        public override void OnBackPressed()
        {
            // base.OnBackPressed is not called, so the activity does not finish by itself; closing
            // is left to CloseCommand.
            ViewModel.CloseCommand.Execute();
        }
    }
}
