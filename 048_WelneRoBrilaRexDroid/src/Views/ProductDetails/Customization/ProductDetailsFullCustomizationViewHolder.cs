/*
 * Shows a product's full customization summary as a grid of modifier info items, and hides the
 * whole section when that customization is not available. The constructor wires the nested list in
 * a fixed order: the adapter is built first because the grid layout manager's span lookup needs
 * it, and both are then attached to the RecyclerView. SetViewModel sets visibility at once from
 * IsAvailable, and Bind keeps that visibility in step and feeds the modifier list, read through
 * the nested short-info view model, into the adapter.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationShort;
using WelneRo.BrilaRex.Droid.Views.Shared.RecyclerViewControls;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Customization;
using WelneRo.Framework.Views;
using AndroidX.RecyclerView.Widget;
using Android.Views;

namespace WelneRo.BrilaRex.Droid.Views.ProductDetails.Customization
{
    public class ProductDetailsFullCustomizationViewHolder : ViewHolderBase<View, ProductDetailsFullCustomizationViewModel>
    {
        public ProductDetailsFullCustomizationViewHolder(View view) : base(view)
        {
            ModifiersRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.modifiersInfoRecyclerView);
            ModifiersAdapter = new ModifierInfoItemsRecyclerAdapter(ModifiersRecyclerView);
            // Column count is derived from the item width dimension, so the grid fits as many
            // columns as the width allows rather than a fixed number.
            var layoutManager = new AutofitGridLayoutManager(view.Context, Resource.Dimension.product_customization_info_item_width);
            // PlainSpanSize receives the adapter so it can size each item's span from the
            // adapter's contents, which is why the adapter must exist before this line.
            layoutManager.SetSpanSizeLookup(new PlainSpanSize(ModifiersAdapter));
            ModifiersRecyclerView.SetAdapter(ModifiersAdapter);
            ModifiersRecyclerView.SetLayoutManager(layoutManager);
        }

        private RecyclerView ModifiersRecyclerView { get; }

        private ModifierInfoItemsRecyclerAdapter ModifiersAdapter { get; }

        public override void SetViewModel(ProductDetailsFullCustomizationViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // Visibility is applied directly as well as through the binding below; a null view
            // model hides the section the same way IsAvailable false does.
            View.Visibility = viewModel != null && viewModel.IsAvailable ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<ProductDetailsFullCustomizationViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(View)
                      .For(v => v.VisibilityBinding())
                      .To(vm => vm.IsAvailable)
                      .WithConversion(new VisibleGoneValueConverter());

            // The items come from CustomizationShortInfoViewModel.Modifiers, a nested path, not
            // from a list on this holder's own view model.
            bindingSet.Bind(ModifiersAdapter)
                      .For(v => v.ItemsBinding())
                      .To(vm => vm.CustomizationShortInfoViewModel.Modifiers);
        }
    }
}
