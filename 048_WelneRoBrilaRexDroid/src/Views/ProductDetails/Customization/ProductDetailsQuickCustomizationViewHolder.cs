/*
 * Shows quick customization choices as a vertical grouped list, and hides the section when that
 * customization is not available. The constructor creates a grouped adapter over the nested
 * RecyclerView and gives it a vertical linear layout. SetViewModel sets visibility straight away,
 * treating a null view model as unavailable, and Bind keeps visibility tied to IsAvailable while
 * pushing the grouped modifier collection into the adapter, which turns it into group headers and
 * modifier cells.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.Shared;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.QuickCustomization;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Customization;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationQuick;

namespace WelneRo.BrilaRex.Droid.Views.ProductDetails.Customization
{
    public class ProductDetailsQuickCustomizationViewHolder : ViewHolderBase<View, ProductDetailsQuickCustomizationViewModel>
    {
        public ProductDetailsQuickCustomizationViewHolder(View view) : base(view)
        {
            ModifiersRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.modifiersRecyclerView);
            ModifiersAdapter = new ProductDetailsQuickCustomizationAdapter(ModifiersRecyclerView);
            // Vertical, with the final false meaning items are laid out in normal, not reversed,
            // order.
            ModifiersRecyclerView.SetLayoutManager(new LinearLayoutManager(view.Context, LinearLayoutManager.Vertical, false));
            ModifiersRecyclerView.SetAdapter(ModifiersAdapter);
        }

        private RecyclerView ModifiersRecyclerView { get; }

        private ProductDetailsQuickCustomizationAdapter ModifiersAdapter { get; }

        public override void SetViewModel(ProductDetailsQuickCustomizationViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // A null view model hides the section just as IsAvailable false does, before any
            // binding is in place.
            View.Visibility = viewModel != null && viewModel.IsAvailable ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<ProductDetailsQuickCustomizationViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(View)
                      .For(v => v.VisibilityBinding())
                      .To(vm => vm.IsAvailable)
                      .WithConversion(new VisibleGoneValueConverter());

            // GroupedItemsBinding is used instead of ItemsBinding because this adapter renders
            // sections with headers, not a flat list.
            bindingSet.Bind(ModifiersAdapter)
                      .For(v => v.GroupedItemsBinding())
                      .To(vm => vm.Modifiers);
        }
    }
}
