/*
 * Builds the combo wizard screen as a fragment that hands its parts to separate view holders.
 * NewInstance stores the wizard parameters in the fragment's Arguments. OnCreateView inflates the
 * layout and wraps the app bar, step selector, product selector and activity indicator views in
 * holders kept in the properties above. Bind then links the toolbar title and each holder's view
 * model to the fragment's view model. Bind reads those properties, so it relies on OnCreateView
 * having run first.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Default;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Droid.Views.ComboWizard.ProductSelector;

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.Default
{
    public class DefaultComboWizardFragment : BindableFragmentBase<DefaultComboWizardViewModel, DefaultComboWizardParameters>
    {
        private CustomAppBarLayout CustomAppBarLayout { get; set; }

        private DefaultStepSelectorViewHolder StepSelectorViewHolder { get; set; }

        private ProductSelectorViewHolder ProductSelectorViewHolder { get; set; }

        private CoordinatorActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        /// <summary>
        /// Fragment arguments are kept by Android when the system recreates the fragment, so the
        /// parameters go into a Bundle set as Arguments rather than into fields.
        /// </summary>
        public static DefaultComboWizardFragment NewInstance(DefaultComboWizardParameters parameters)
        {
            var fragment = new DefaultComboWizardFragment();
            var bundle = new Bundle();
            BundleExtensions.PutParameters(bundle, parameters);
            fragment.Arguments = bundle;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Passing false for attachToRoot lets the container supply only layout parameters; the
            // fragment framework attaches the returned view itself.
            var result = inflater.Inflate(Resource.Layout.default_combo_wizard_fragment, container, false);

            CustomAppBarLayout = result.FindViewById<CustomAppBarLayout>(Resource.Id.custom_app_bar_layout);
            // The `as` cast gives null when the host activity is not an AppCompatActivity, and
            // that null is what AdjustToolbar then receives.
            Utils.AppCompatActivityExtensions.AdjustToolbar(Activity as AndroidX.AppCompat.App.AppCompatActivity, CustomAppBarLayout.Toolbar);

            View stepSelectorView = result.FindViewById(Resource.Id.combo_wizard_default_step_selector);
            StepSelectorViewHolder = new DefaultStepSelectorViewHolder(stepSelectorView);

            View productSelectorView = result.FindViewById(Resource.Id.product_selector);
            ProductSelectorViewHolder = new ProductSelectorViewHolder(productSelectorView);

            ActivityIndicatorView activityIndicatorView = result.FindViewById<ActivityIndicatorView>(Resource.Id.combo_wizard_default_activity_indicator);
            // The indicator holder gets both its own view and the activity's root content view,
            // found through the platform Content id.
            ActivityIndicatorViewHolder = new CoordinatorActivityIndicatorViewHolder(activityIndicatorView, Activity.FindViewById(Android.Resource.Id.Content));

            return result;
        }

        public override void Bind(BindingSet<DefaultComboWizardViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(CustomAppBarLayout.ToolbarTitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(StepSelectorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.StepSelector);
            bindingSet.Bind(ProductSelectorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ProductSelector);
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
