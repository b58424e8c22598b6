/*
 * Binds the one button of a product details list section to its item view model. The button's text
 * follows Title, and a tap runs NavigateToNutritionInformationCommand. The constructor finds the
 * button once, and Bind adds both bindings after the base class has added its own.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.NutritionInformation;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails
{
    /// <summary>
    /// Header-only section with one button that opens the product's nutrition information.
    /// </summary>
    public class ProductDetailsNutritionInformationViewHolder :
        RecyclerViewBindableSectionHeaderFooterViewHolder<IProductDetailsViewModel, ProductDetailsNutritionInformationItemViewModel>
    {
        private FrameworkButton NutritionInformationButton { get; }

        public ProductDetailsNutritionInformationViewHolder(View itemView)
            : base(itemView)
        {
            // The button is looked up once per view holder, and every later Bind call reuses it.
            // The inflated layout must contain this id.
            NutritionInformationButton = itemView.FindViewById<FrameworkButton>(Resource.Id.product_details_nutrition_information_button);
        }

        public override void Bind(BindingSet<ProductDetailsNutritionInformationItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The text binding and the click binding come from the same binding set, so both
            // follow whichever item view model that set is bound to.
            bindingSet.Bind(NutritionInformationButton)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(NutritionInformationButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.NavigateToNutritionInformationCommand);
        }
    }
}
