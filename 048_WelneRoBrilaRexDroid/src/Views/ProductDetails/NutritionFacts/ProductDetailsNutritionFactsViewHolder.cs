/*
 * Shows the button that opens a product's nutrition facts. The section is visible whenever a view
 * model is set, while the button alone is hidden when HasNutritionFacts is false, and tapping it
 * runs ShowNutritionFactsCommand.
 */
using Android.Views;
using Android.Widget;
using WelneRo.Framework.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.NutritionFacts;
using FlexiMvvm.ValueConverters;

namespace WelneRo.BrilaRex.Droid.Views.ProductDetails.NutritionFacts
{
    public class ProductDetailsNutritionFactsViewHolder : ViewHolderBase<View, ProductDetailsNutritionFactsViewModel>
    {
        public ProductDetailsNutritionFactsViewHolder(View view) : base(view)
        {
            NutritionFactsButton = view.FindViewById<Button>(Resource.Id.nutritionFactsButton);
        }

        public Button NutritionFactsButton { get; }

        public override void SetViewModel(ProductDetailsNutritionFactsViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // Only a null view model hides the section; there is no availability flag here, so an
            // empty section can still show with its button hidden by the binding below.
            View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<ProductDetailsNutritionFactsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(NutritionFactsButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.ShowNutritionFactsCommand);

            // Hides just the button, not the surrounding section, when the product has no
            // nutrition facts.
            bindingSet.Bind(NutritionFactsButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.HasNutritionFacts)
                .WithConversion(new VisibleGoneValueConverter());
        }
    }
}
