/*
 * Runs the extended combo wizard screen. The fragment inflates its layout, wraps each section in a
 * view holder, and binds each holder to the matching part of ExtendedComboWizardViewModel.
 * NewInstance stores the parameters in the arguments bundle. OnCreateView creates the holders and
 * stores them in properties. Bind reads those properties, so it only works once the view has been
 * created.
 */
namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.Extended;

using Android.OS;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Droid.Views.ComboWizard.ProductCategorySelector;
using WelneRo.BrilaRex.Droid.Views.ComboWizard.ProductSelector;
using WelneRo.BrilaRex.Droid.Views.ComboWizard.StateBar;
using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Extended;

public class ExtendedComboWizardFragment : BindableFragmentBase<ExtendedComboWizardViewModel, ExtendedComboWizardParameters>
{
    private CustomAppBarLayout CustomAppBarLayout { get; set; }

    private StateBarViewHolder StateBarViewHolder { get; set; }

    private ExtendedStepSelectorViewHolder StepSelectorViewHolder { get; set; }

    private ProductCategorySelectorViewHolder ProductCategorySelectorViewHolder { get; set; }

    private ProductSelectorViewHolder ProductSelectorViewHolder { get; set; }

    private CoordinatorActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

    /// <summary>
    /// Parameters travel in the Arguments bundle, not in fields. Android rebuilds fragments with
    /// the parameterless constructor and restores Arguments, so fields would be lost.
    /// </summary>
    public static ExtendedComboWizardFragment NewInstance(ExtendedComboWizardParameters parameters)
    {
        var fragment = new ExtendedComboWizardFragment();

        var arguments = new Bundle();

        arguments.PutParameters(parameters);

        fragment.Arguments = arguments;

        return fragment;
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        // attachToRoot is false because the fragment container attaches the returned view itself.
        var view = inflater.Inflate(Resource.Layout.fragment_extended_combo_wizard, container, false);

        CustomAppBarLayout = view.FindViewById<CustomAppBarLayout>(Resource.Id.appBar);
        // The `as` cast hands AdjustToolbar null when the host activity is not an
        // AppCompatActivity.
        Utils.AppCompatActivityExtensions.AdjustToolbar(Activity as AndroidX.AppCompat.App.AppCompatActivity, CustomAppBarLayout.Toolbar);

        var stateBarView = view.FindViewById(Resource.Id.stateBar);
        StateBarViewHolder = new StateBarViewHolder(stateBarView);

        var stepSelectorView = view.FindViewById(Resource.Id.stepSelectorView);
        StepSelectorViewHolder = new ExtendedStepSelectorViewHolder(stepSelectorView);

        var productCategorySelectorView = view.FindViewById(Resource.Id.productCategorySelectorView);
        ProductCategorySelectorViewHolder = new ProductCategorySelectorViewHolder(productCategorySelectorView);

        var productSelectorView = view.FindViewById(Resource.Id.productSelectorView);
        ProductSelectorViewHolder = new ProductSelectorViewHolder(productSelectorView);

        // The indicator holder gets two views: the indicator from this fragment's layout, and the
        // activity's content root, which is outside this fragment's view tree.
        var activityIndicatorView = view.FindViewById<ActivityIndicatorView>(Resource.Id.activityIndicator);
        var activityIndicatorAffectedLayout = Activity.FindViewById(Android.Resource.Id.Content);
        ActivityIndicatorViewHolder = new CoordinatorActivityIndicatorViewHolder(
            activityIndicatorView,
            activityIndicatorAffectedLayout);

        return view;
    }

    public override void Bind(BindingSet<ExtendedComboWizardViewModel> bindingSet)
    {
        // The base bindings are registered first, and the screen-specific ones are added after
        // them.
        base.Bind(bindingSet);

        // The toolbar title text follows the view model's Title.
        bindingSet
            .Bind(CustomAppBarLayout.ToolbarTitleTextView)
            .For(v => v.TextBinding())
            .To(vm => vm.Title);

        // Each section holder gets its own sub-view-model through SetViewModelBinding. That
        // holder's own Bind then wires its widgets, as ExtendedStepSelectorViewHolder does for the
        // step list.
        bindingSet
            .Bind(StepSelectorViewHolder)
            .For(v => v.SetViewModelBinding())
            .To(vm => vm.StepSelector);

        bindingSet
            .Bind(StateBarViewHolder)
            .For(v => v.SetViewModelBinding())
            .To(vm => vm.StateBar);

        bindingSet
            .Bind(ProductCategorySelectorViewHolder)
            .For(v => v.SetViewModelBinding())
            .To(vm => vm.ProductCategorySelector);

        bindingSet
            .Bind(ProductSelectorViewHolder)
            .For(v => v.SetViewModelBinding())
            .To(vm => vm.ProductSelector);

        // The indicator is bound to ActivityIndicatorViewModel, which does not follow the naming
        // pattern of the other section properties.
        bindingSet
            .Bind(ActivityIndicatorViewHolder)
            .For(v => v.SetViewModelBinding())
            .To(vm => vm.ActivityIndicatorViewModel);
    }
}
