using Android.OS;
using Android.App;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Dialogs;
using WelneRo.Framework.Presentation.Views.NutritionInformation.Items;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    /// <summary>
    /// Nutrition Information View is a dialog which is shown after an action is triggered.
    /// </summary>
    [Theme(Desired = "Flyout")]
    public class NutritionInformationFragment : BindableDialogFragmentBase<NutritionInformationViewModel, NutritionInformationParameters>
    {
        /// <summary>
        /// Created in OnCreateDialog, so it is null until the dialog is built and Bind must run
        /// after that.
        /// </summary>
        RecyclerView ProductsNutritionsRecyclerView { get; set; }

        ProductsNutritionsAdapter ProductsNutritionsAdapter { get; set; }

        /// <summary>
        /// The navigation indicator view holder.
        /// </summary>
        public ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; private set; }

        /// <summary>
        /// Command Factory method for this view
        /// </summary>
        public static NutritionInformationFragment NewInstance(NutritionInformationParameters parameters)
        {
            var fragment = new NutritionInformationFragment();

            var args = new Bundle();
            // Parameters travel through the arguments bundle so they are still there when the
            // system recreates the fragment.
            args.PutParameters(parameters);
            fragment.Arguments = args;
            return fragment;
        }

        /// <summary>
        /// Called to create the dialog
        /// </summary>
        /// <param name="savedInstanceState">saved instance state bundle</param>
        public override Dialog OnCreateDialog(Bundle? savedInstanceState)
        {
            View view;
            // A theme resolved for this fragment is applied when inflating; otherwise the
            // activity's own theme is used.
            if (ThemeManager.TryGetTheme(this, out int theme))
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_nutrition_information, null, false, theme);
            }
            else
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_nutrition_information, null, false);
            }

            var bottomSheetDialog = new FlyoutDialog(this.Activity);
            bottomSheetDialog.SetContentView(view);

            ProductsNutritionsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.nutrition_information_products_nutritions_recyclerview);
            // ItemsContext gives the grouped items access to the dialog's view model, matching the
            // header holder's parent type.
            ProductsNutritionsAdapter = new ProductsNutritionsAdapter(ProductsNutritionsRecyclerView)
            {
                ItemsContext = ViewModel
            };
            ProductsNutritionsRecyclerView.SetAdapter(ProductsNutritionsAdapter);
            ProductsNutritionsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));

            // Wraps the indicator view owned by FlyoutDialog, so it must be created after that
            // dialog exists.
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(bottomSheetDialog.ActivityIndicatorView);
            return bottomSheetDialog;
        }

        /// <inheritdoc />
        public override void Bind(BindingSet<NutritionInformationViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Each group becomes a section header and its items become nutrition facts rows.
            bindingSet.Bind(ProductsNutritionsAdapter)
                .For(v => v.GroupedItemsBinding())
                .To(vm => vm.ProductsNutritionFacts);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
