/*
 * Hosts the app's main screen: one content frame whose fragments are swapped in and out, a bottom
 * tab bar with an order badge, a location bar, and a toolbar that starts hidden. OnCreate finds
 * the views and registers the back-stack listener, and Bind then ties them to the view model's
 * text, visibility and commands. SetContent either resets the fragment back stack or pushes onto
 * it, and every back-stack change re-evaluates the up arrow. Back requests from the view model and
 * the up arrow each pop one entry. The view model back-request subscription lives only between
 * OnResume and OnPause.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Order.OrderReview;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using Google.Android.Material.BottomNavigation;
using Xamarin.Essentials;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using View = Android.Views.View;

namespace WelneRo.ZalnoRel.Droid.Views.Main
{
    [Activity(Theme = "@style/AppTheme.NoWindowPreview", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : BindableAppCompatActivityBase<MainViewModel, MainViewModelParameters>,
        FragmentManager.IOnBackStackChangedListener
    {
        #region Fields

        /// <summary>
        /// Set in OnResume only while null and disposed and cleared in OnPause, so at most one
        /// subscription exists at a time.
        /// </summary>
        private IDisposable _backRequestedSubscription;
        private BottomNavigationView _bottomNavigationView;
        /// <summary>
        /// Inflated badge layout attached to the order tab; UpdateOrderProductsBadge checks it for
        /// null before touching it.
        /// </summary>
        private View _notificationBadge;
        private TextView _navigationTabBadge;
        private FrameLayout _contentFrame;
        private LocationBar _locationBar;

        #endregion

        #region Lifecycle

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            IgnoreViewTracking = true;

            SetContentView(Resource.Layout.MainView);
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            // The toolbar still becomes the support action bar so the up indicator, its
            // accessibility text and the hidden title can be configured below, but it starts out
            // not shown.
            toolbar.Visibility = Android.Views.ViewStates.Gone;

            var icon = ContextCompat.GetDrawable(this, Resource.Drawable.ic_back);
            SupportActionBar.SetHomeAsUpIndicator(icon);
            SupportActionBar.SetHomeActionContentDescription(Strings.Accessibility_Back_Text);
            SupportActionBar.SetDisplayShowTitleEnabled(false);

            _bottomNavigationView = FindViewById<BottomNavigationView>(Resource.Id.BottomTabBar);
            // A null tint list makes the tab icons draw in their own colours instead of a tint
            // applied by the tab bar.
            _bottomNavigationView.ItemIconTintList = null;
            _contentFrame = FindViewById<FrameLayout>(Resource.Id.ContentFrame);
            _locationBar = FindViewById<LocationBar>(Resource.Id.LocationBar);
            // From here on OnBackStackChanged runs after every push or pop, keeping the up arrow
            // in step with the stack.
            SupportFragmentManager.AddOnBackStackChangedListener(this);

            // Sets the initial up-arrow state from the current back-stack count.
            ShouldDisplayHomeUp();
            AddBadgeView();

            // AdjustResize shrinks the window when the soft keyboard opens instead of leaving
            // content under it.
            Window.SetSoftInputMode(Android.Views.SoftInput.AdjustResize);

            SetupAppBarLayout(Resource.Id.app_bar_container);

        }

        protected override void OnResume()
        {
            base.OnResume();

            // If ViewModel is still null here, nothing subscribes and the next OnResume tries
            // again; the null check on the field prevents a second subscription.
            if (_backRequestedSubscription == null && ViewModel != null)
            {
                _backRequestedSubscription = ViewModel.NavigateBackInteraction.RequestedWeakSubscribe(NavigateBack_Requested);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();

            // While paused, back requests from the view model are not handled, since the handler
            // is unsubscribed.
            _backRequestedSubscription?.Dispose();
            _backRequestedSubscription = null;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // The binding set is disposed and then detached after base teardown, so it no longer
            // holds this activity's views.
            BindingSet?.Dispose();
            ((FlexiMvvm.Views.Core.IBindingSetOwner)this).SetBindingSet(null);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each chain pairs a view property with a view model path; StringToGoneValueConverter lets
        /// a string value drive a view's visibility.
        /// </summary>
        public override void Bind(FlexiMvvm.Bindings.BindingSet<MainViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Bottom Bar
            bindingSet
                .Bind(_bottomNavigationView)
                .For(v => v.SelectedItemIdBinding())
                .To(vm => vm.SelectedItem)
                .WithConversion<BottomTabBarItemValueConverter>();
            // The same converter maps the selected menu item to the value passed to
            // NavigateToItemCommand, as it does for SelectedItem above.
            bindingSet
                .Bind(_bottomNavigationView)
                .For(v => v.NavigationItemSelectedBinding())
                .To(vm => vm.NavigateToItemCommand)
                .WithConversion<BottomTabBarItemValueConverter>();

            // HeaderShortView both decides whether the short view is visible and supplies its
            // order-type text.
            bindingSet
                .Bind(_locationBar.ShortView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.LocationBarViewModel.HeaderShortView)
                .WithConversion<StringToGoneValueConverter>();

            bindingSet
                .Bind(_locationBar.ShortViewOrderTypeText)
                .For(v => v.TextBinding())
                .To(vm => vm.LocationBarViewModel.HeaderShortView);

            bindingSet
                .Bind(_locationBar.ShortViewLocationText)
                .For(v => v.TextBinding())
                .To(vm => vm.LocationBarViewModel.TitleValueShortView);

            bindingSet
                .Bind(_locationBar.ShortViewSubLocationText)
                .For(v => v.TextBinding())
                .To(vm => vm.LocationBarViewModel.StoreAddress);

            bindingSet
                .Bind(_locationBar.ShortViewSubLocationText)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.LocationBarViewModel.StoreAddress)
                .WithConversion<StringToGoneValueConverter>();

            // Full View
            bindingSet
                .Bind(_locationBar.FullViewOrderTypeTitleText)
                .For(v => v.TextBinding())
                .To(vm => vm.LocationBarViewModel.OrderTypeTitleFullView);
            bindingSet
                .Bind(_locationBar.FullViewOrderTypeText)
                .For(v => v.TextBinding())
                .To(vm => vm.LocationBarViewModel.OrderTypeFullView);
            bindingSet
                .Bind(_locationBar.FullViewOrderTypeText)
                .For(v => v.ClickBinding())
                .To(vm => vm.ChangeOrderTypeCommand);
            // The delivery-to row and its divider further down both follow
            // DirectionToValueFullView, so they appear and disappear together.
            bindingSet
                .Bind(_locationBar.FullViewDeliveryToView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.LocationBarViewModel.DirectionToValueFullView)
                .WithConversion<StringToGoneValueConverter>();
            bindingSet
                .Bind(_locationBar.FullViewDirectionToTitleText)
                .For(v => v.TextBinding())
                .To(vm => vm.LocationBarViewModel.DirectionToTitleFullView);
            bindingSet
                .Bind(_locationBar.FullViewDirectionToText)
                .For(v => v.TextBinding())
                .To(vm => vm.LocationBarViewModel.DirectionToValueFullView);
            bindingSet
                .Bind(_locationBar.FullViewDirectionToText)
                .For(v => v.ClickBinding())
                .To(vm => vm.ChangeDeliverToCommand);
            bindingSet
                .Bind(_locationBar.FullViewDirectionFromTitleText)
                .For(v => v.TextBinding())
                .To(vm => vm.LocationBarViewModel.DirectionFromTitleFullView);
            bindingSet
                .Bind(_locationBar.FullViewDirectionFromText)
                .For(v => v.TextBinding())
                .To(vm => vm.LocationBarViewModel.RestaurantInfo);
            bindingSet
                .Bind(_locationBar.FullViewDirectionFromText)
                .For(v => v.ClickBinding())
                .To(vm => vm.ChangeDeliverFromCommand);
            // Binding the activity itself feeds OrderProductsCount to the order badge.
            bindingSet
                .Bind(this)
                .For(v => v.OrderBadgeBinding())
                .To(vm => vm.OrderProductsCount);
            bindingSet
                .Bind(_locationBar.FullViewDeliveryToDividerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.LocationBarViewModel.DirectionToValueFullView)
                .WithConversion<StringToGoneValueConverter>();
            bindingSet
                .Bind(_locationBar.FullViewDirectionOpenStateText)
                .For(v => v.TextFormattedBinding())
                .To(vm => vm.LocationBarViewModel.OpenStateInfo)
                .WithConversion<OpenStateLabelValueConverter>();
            bindingSet
                .Bind(_locationBar.FullViewDirectionTimeText)
                .For(v => v.TextBinding())
                .To(vm => vm.LocationBarViewModel.WorkingTimeInfo);
            bindingSet
                .Bind(_locationBar.LoadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.LocationBarViewModel.ActivityIndicatorViewModel.IsLoading);
        }

        /// <summary>
        /// With isDefault true, every back-stack entry is popped and the replacement is not added
        /// to the stack, so the fragment becomes the new root; with false the replacement is pushed
        /// so back returns to the previous fragment. Example: after SetContent(b, false) the count
        /// is 1 and the up arrow shows; a later SetContent(c) clears it back to 0.
        /// </summary>
        public void SetContent(FlexiFragment fragment, bool isDefault = true)
        {
            SetOpacityActionBar(false);

            if (isDefault)
            {
                SupportFragmentManager.PopBackStack(null, FragmentManager.PopBackStackInclusive);
            }

            // An OrderReviewFragment has SetShouldDisplayUpsells called on it before it is placed
            // in the frame.
            if (fragment is OrderReviewFragment viewNoLogInFragment)
                viewNoLogInFragment.SetShouldDisplayUpsells();

            SupportFragmentManager
                .BeginTransaction()
                .Replace(Resource.Id.ContentFrame, fragment)
                .AddToBackStackIf(!isDefault)
                .Commit();
        }

        /// <summary>
        /// Returns the fragment currently in the content frame, or null when none has been set.
        /// </summary>
        public AndroidX.Fragment.App.Fragment GetContent()
        {
            return SupportFragmentManager.FindFragmentById(Resource.Id.ContentFrame);
        }

        /// <summary>
        /// The pop of all entries waits for the task from GetActivationTask to finish first.
        /// </summary>
        public async System.Threading.Tasks.Task PopBackStackToRootContentAsync()
        {
            var task = GetActivationTask();
            await task;

            SupportFragmentManager.PopBackStack(null, FragmentManager.PopBackStackInclusive);
        }

        #endregion

        #region Private

        public void OnBackStackChanged()
         => ShouldDisplayHomeUp();

        private void NavigateBack_Requested(object sender, EventArgs e)
            => NavigateContentBack();

        /// <summary>
        /// The up arrow shows only when at least one pushed fragment can be popped.
        /// </summary>
        public void ShouldDisplayHomeUp()
        {
            var canBack = SupportFragmentManager.BackStackEntryCount > 0;
            SupportActionBar.SetDisplayHomeAsUpEnabled(canBack);
        }

        /// <summary>
        /// Returning true reports the up action as handled; it pops one content fragment.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            NavigateContentBack();
            return true;
        }

        public void ShowLocationBar()
        {
            // Margins are given in dp and converted to pixels; the frame keeps 148 dp at the
            // bottom with the bar shown and 60 dp without it.
            SetMarginBottomForContentFrame(148);
            _locationBar.Visibility = Android.Views.ViewStates.Visible;
        }

        public void HideLocationBar()
        {
            SetMarginBottomForContentFrame(60);
            _locationBar.Visibility = Android.Views.ViewStates.Gone;
        }

        private void AddBadgeView()
        {
            // The first child of the tab bar is cast to its menu view; the cast throws if that
            // child is another type.
            var menuView = (BottomNavigationMenuView)_bottomNavigationView.GetChildAt(0);
            // Takes the order tab's item (the basket), wherever it stands in the tab bar.
            var iconView = menuView.FindViewById<BottomNavigationItemView>(Resource.Id.mOrderNav_btn_order);
            _notificationBadge = LayoutInflater.Inflate(Resource.Layout.reward_tab_badge, menuView, false);
            iconView.AddView(_notificationBadge);
            _navigationTabBadge = _notificationBadge.FindViewById<TextView>(Resource.Id.counter_text);
        }

        internal void UpdateOrderProductsBadge(int orderProductsCount)
        {
            // Work is posted to the UI thread so this can be called from any thread.
            RunOnUiThread(() =>
            {
                if (_notificationBadge != null)
                {
                    // Zero hides the badge; any other value, including a negative one, shows it
                    // with that number.
                    if (orderProductsCount == 0)
                    {
                        _notificationBadge.Visibility = Android.Views.ViewStates.Gone;
                    }
                    else
                    {
                        _notificationBadge.Visibility = Android.Views.ViewStates.Visible;
                        _navigationTabBadge.Text = orderProductsCount.ToString();
                    }
                }
            });
        }

        private void NavigateContentBack()
            => SupportFragmentManager.PopBackStack();

        public override bool DispatchTouchEvent(Android.Views.MotionEvent ev)
        {
            // The touch is dispatched to the views first, then the keyboard is hidden if the touch
            // fell outside an edit text, and the dispatch result is returned unchanged.
            var result = base.DispatchTouchEvent(ev);

            KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);

            return result;
        }

        private void SetMarginBottomForContentFrame(int space)
        {
            // Example: 148 dp at density 2.0 is 296 pixels; the cast truncates, so 60 at 2.625
            // gives 157.5 and becomes 157.
            var density = DeviceDisplay.MainDisplayInfo.Density;
            var value = space * density;

            var layoutParams = (ViewGroup.MarginLayoutParams)_contentFrame.LayoutParameters;
            layoutParams.BottomMargin = (int)value;
        }

        public override void ShowActionBarOverContent(bool actionBarOverContent)
        {
            base.ShowActionBarOverContent(actionBarOverContent);
            if (_contentFrame.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                // The top margin is 0 when the action bar overlays the content; otherwise it is
                // the theme's actionBarSize in pixels, staying 0 if that attribute cannot be
                // resolved.
                var topMargin = 0;
                if (!actionBarOverContent)
                {
                    var styledAttributes = new TypedValue();
                    if (Theme.ResolveAttribute(Resource.Attribute.actionBarSize, styledAttributes, true))
                    {
                        topMargin = TypedValue.ComplexToDimensionPixelSize(styledAttributes.Data, Resources.DisplayMetrics);
                    }
                }
                // Only the top margin changes; the left, right and bottom margins, including the
                // location bar's bottom margin, are kept.
                layoutParams.SetMargins(layoutParams.LeftMargin, topMargin, layoutParams.RightMargin, layoutParams.BottomMargin);
                // The params are assigned back so the frame picks up the new margins.
                _contentFrame.LayoutParameters = layoutParams;
            }
        }
        #endregion
    }
}
