/*
 * Hosts the payment details screen. OnCreate applies a theme if ThemeManager supplies one,
 * inflates the layout, sets up the toolbar and title, and builds the list adapter, the empty-state
 * holder and the activity-indicator holder. Bind connects these objects to
 * PaymentDetailsViewModel, so they must exist before Bind runs. The options menu holds a
 * remove-mode toggle whose visibility and icon are pushed from the view model through
 * SetToggleModeMenuItemVisibility and SetToggleModeMenuItemIcon. Both the Home option and the
 * support up button run NavigateBackCommand.
 */
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.EmptyState;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using EmptyStateViewHolder = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateViewHolder;
using EmptyStateView = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateView;
using Plugin.CurrentActivity;

namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    [ThemeAttribute(Desired = "Account")]
    [Android.App.ActivityAttribute]
    public class PaymentDetailsActivity : BindableAppCompatActivityBase<PaymentDetailsViewModel>
    {
        private TextView _titleTextView;
        /// <summary>
        /// The view is looked up on first access and then cached in _titleTextView, so it must not
        /// be read before SetContentView has inflated the layout.
        /// </summary>
        private TextView TitleTextView => _titleTextView ?? (_titleTextView = FindViewById<TextView>(Resource.Id.payment_details_title_textview).NotNull(nameof(TitleTextView)));

        /// <summary>
        /// This is null until OnCreateOptionsMenu assigns it, which is why both setters at the
        /// bottom use null-conditional calls.
        /// </summary>
        private IMenuItem ToggleRemoveModeMenuItem { get; set; }

        private PaymentDetailsAdapter PaymentDetailsAdapter { get; set; }

        private RecyclerView PaymentDetailsRecyclerView { get; set; }

        private EmptyStateView EmptyStateView { get; set; }

        private EmptyStateViewHolder EmptyStateViewHolder { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The theme is set before SetContentView, so the inflated layout picks it up; with no
            // theme id the activity keeps its declared theme.
            if (ThemeManager.TryGetTheme(this, out var themeId))
            {
                SetTheme(themeId);
            }

            SetContentView(Resource.Layout.payment_details);

            this.AdjustToolbar(Resource.Id.payment_details_toolbar, true);

            TitleTextView.Text = Strings.PaymentDetails_Title;

            PaymentDetailsRecyclerView = FindViewById<RecyclerView>(Resource.Id.payment_details_recycler_view);
            // The view model is passed as the adapter's items context.
            PaymentDetailsAdapter = new PaymentDetailsAdapter(ViewModel, PaymentDetailsRecyclerView);
            PaymentDetailsRecyclerView.SetAdapter(PaymentDetailsAdapter);
            // The list is vertical and not reversed.
            PaymentDetailsRecyclerView.SetLayoutManager(new LinearLayoutManager(CrossCurrentActivity.Current.Activity, RecyclerView.Vertical, false));

            EmptyStateView = FindViewById<EmptyStateView>(Resource.Id.payment_details_empty_state);
            EmptyStateViewHolder = new EmptyStateViewHolder(EmptyStateView);

            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(FindViewById<ActivityIndicatorView>(Resource.Id.payment_details_activity_indicator));
        }

        public override void Bind(BindingSet<PaymentDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.NavigateBackCommand);
            bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Resource.Id.payment_details_toggle_mode_menu_item)).To(vm => vm.ToggleRemoveModeCommand);
            // IsPaymentMethodsAbsent is inverted before it reaches
            // SetToggleModeMenuItemVisibility. For example, absent = true becomes false and hides
            // the toggle, so the toggle appears only when payment methods exist.
            bindingSet.Bind(this).For(v => v.GenericOneWayBinding<PaymentDetailsActivity, bool>((activity, value) => activity.SetToggleModeMenuItemVisibility(value))).To(vm => vm.IsPaymentMethodsAbsent).WithConversion<InvertValueConverter>();
            // The converter turns the IsRemoveMode flag into a drawable id, so the toggle's icon
            // changes with the mode.
            bindingSet.Bind(this).For(v => v.GenericOneWayBinding<PaymentDetailsActivity, int>((activity, value) => activity.SetToggleModeMenuItemIcon(value))).To(vm => vm.IsRemoveMode).WithConversion<PaymentDetailsToggleRemoveModeValueConverter>();

            // The adapter's rows come from PaymentMethodsItems, and a tapped row's item goes to
            // SelectPaymentMethodCommand.
            bindingSet.Bind(PaymentDetailsAdapter).For(v => v.ItemsBinding()).To(vm => vm.PaymentMethodsItems);
            bindingSet.Bind(PaymentDetailsAdapter).For(v => v.ItemClickedBinding()).To(vm => vm.SelectPaymentMethodCommand);

            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
            bindingSet.Bind(EmptyStateViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.EmptyStateViewModel);
            // The list and the empty state follow separate flags. The list hides when
            // IsPaymentMethodsAbsent is true, while the empty state shows only when IsEmptyState
            // is true.
            bindingSet.Bind(PaymentDetailsRecyclerView).For(v => v.VisibilityBinding()).To(vm => vm.IsPaymentMethodsAbsent).WithConversion<InvertedVisibleGoneValueConverter>();
            bindingSet.Bind(EmptyStateView).For(v => v.VisibilityBinding()).To(vm => vm.IsEmptyState).WithConversion<VisibleGoneValueConverter>();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.payment_details_menu, menu);
            // The toggle is taken as the first item of the inflated menu, so it depends on the
            // item order in payment_details_menu.
            ToggleRemoveModeMenuItem = menu.GetItem(0);

            // Returning true lets Android display the menu.
            return true;
        }

        public override bool OnSupportNavigateUp()
        {
            // A null command does nothing here, yet the method still returns true, so up
            // navigation counts as handled either way.
            ViewModel.NavigateBackCommand?.Execute();
            return true;
        }

        public void SetToggleModeMenuItemVisibility(bool isVisible)
        {
            ToggleRemoveModeMenuItem?.SetVisible(isVisible);
        }

        public void SetToggleModeMenuItemIcon(int drawableId)
        {
            ToggleRemoveModeMenuItem?.SetIcon(drawableId);
        }
    }
}
