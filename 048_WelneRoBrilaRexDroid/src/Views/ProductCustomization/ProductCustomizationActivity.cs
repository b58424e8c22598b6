/*
 * Hosts the product customization screen. OnCreate inflates the layout, sets up the toolbar, and
 * wraps each screen region in its own view holder: state bar, short info, full info and activity
 * indicator. Bind hands each holder its child view model from ProductCustomizationViewModel and
 * ties the reset and save buttons and the toolbar title to the parent view model. Both the toolbar
 * Up arrow and the system back button are routed to NavigateBackCommand.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationFull;
using WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationShort;
using WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationState;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization
{
    [Activity(Theme = "@style/AppTheme.NoActionBar")]
    public class ProductCustomizationActivity : BindableAppCompatActivityBase<ProductCustomizationViewModel, ProductCustomizationParameters>
    {
        private CustomAppBarLayout _customAppBarLayout;
        /// <summary>
        /// Set in OnCreate and read in Bind, so they must be assigned before any binding uses them.
        /// </summary>
        private CustomizationStateBarViewHolder CustomizationStateBarViewHolder { get; set; }
        private CustomizationShortInfoViewHolder CustomizationShortInfoViewHolder { get; set; }
        private CustomizationFullInfoViewHolder CustomizationFullInfoViewHolder { get; set; }
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }
        private Button ResetButton { get;  set; }
        private Button SaveButton { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_productcustomization);

            _customAppBarLayout = FindViewById<CustomAppBarLayout>(Resource.Id.appBarLayout);
            // AdjustToolbar receives the custom app bar's own toolbar, and Bind later uses the
            // same app bar's title view for the screen title.
            this.AdjustToolbar(_customAppBarLayout.Toolbar);

            var stateBarView = FindViewById<View>(Resource.Id.state_bar_layout);
            CustomizationStateBarViewHolder = new CustomizationStateBarViewHolder(stateBarView);
            
            var shortInfoView = FindViewById<View>(Resource.Id.short_product_info);
            // The short and full info holders also receive the activity, unlike the state bar and
            // indicator holders.
            CustomizationShortInfoViewHolder = new CustomizationShortInfoViewHolder(this, shortInfoView);

            var fullInfoView = FindViewById<View>(Resource.Id.full_info_layout);
            CustomizationFullInfoViewHolder = new CustomizationFullInfoViewHolder(this, fullInfoView);

            ResetButton = FindViewById<Button>(Resource.Id.button_reset);
            SaveButton = FindViewById<Button>(Resource.Id.button_save);

            
            var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.activity_indicator);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);
        }

        public override void Bind(BindingSet<ProductCustomizationViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Each child holder is given its view model through SetViewModelBinding, so each
            // region binds against its own child view model instead of the whole screen's.
            bindingSet.Bind(CustomizationStateBarViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.StateBarViewModel);
            bindingSet.Bind(CustomizationShortInfoViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ShortInfoViewModel);
            bindingSet.Bind(CustomizationFullInfoViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.FullInfoViewModel);
            
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
            
            // Reset and save run view model commands, so the logic for both buttons lives in the
            // view model.
            bindingSet.Bind(ResetButton).For(v => v.ClickBinding()).To(vm => vm.ResetCommand);
            bindingSet.Bind(SaveButton).For(v => v.ClickBinding()).To(vm => vm.SaveCommand);
            bindingSet.Bind(_customAppBarLayout.ToolbarTitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
        }

        /// <summary>
        /// Returning true reports the Up navigation as handled, leaving the actual navigation to
        /// the command.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.NavigateBackCommand?.Execute();
            return true;
        }

        /// <summary>
        /// base.OnBackPressed is not called, so the activity is not finished by default. Leaving
        /// the screen depends on NavigateBackCommand, and when that command is null, back does
        /// nothing.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBackCommand?.Execute();
        }
    }
}
