/*
 * Holds the product grid, grouped by category. An autofit grid layout sizes columns from the
 * product item width, and a span lookup built from the adapter sets each entry's span.
 * SetViewModel and Bind give the adapter its context, grouped Products and SelectProductCommand.
 * The category display handler turns a section index and an optional child index into a flat
 * adapter position and smooth-scrolls there.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;
using WelneRo.BrilaRex.Droid.Views.Shared.RecyclerViewControls;

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.ProductSelector
{
    public class ProductSelectorViewHolder : ViewHolderBase<View, ProductSelectorViewModel>
    {
        public ProductSelectorViewHolder(View view)
            : base(view)
        {
            ProductsRecyclerView = View.FindViewById<RecyclerView>(Resource.Id.products);
            ProductsRecyclerAdapter = new ProductSelectorAdapter(ProductsRecyclerView);

            var layoutManager = new AutofitGridLayoutManager(view.Context, Resource.Dimension.product_item_width);
            // The span lookup reads the adapter, so the adapter must exist before this call.
            layoutManager.SetSpanSizeLookup(new PlainHeaderGroupSpanSize(ProductsRecyclerAdapter));

            ProductsRecyclerView.SetAdapter(ProductsRecyclerAdapter);
            ProductsRecyclerView.SetLayoutManager(layoutManager);
        }

        public RecyclerView ProductsRecyclerView { get; }

        private ProductSelectorAdapter ProductsRecyclerAdapter { get; }

        public override void SetViewModel(ProductSelectorViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            ProductsRecyclerAdapter.ItemsContext = ViewModel;

            // With a null view model, no interaction subscription is made.
            viewModel?.DisplayCategoryInteraction.RequestedWeakSubscribe(DisplayCategory_Requested);
        }

        public override void Bind(BindingSet<ProductSelectorViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ProductsRecyclerAdapter).For(v => v.GroupedItemsBinding()).To(vm => vm.Products);
            bindingSet.Bind(ProductsRecyclerAdapter).For(v => v.ItemClickedBinding()).To(vm => vm.SelectProductCommand);
        }

        private void DisplayCategory_Requested(object sender, FlexiMvvm.ViewModels.InteractionRequestedEventArgs<DisplayProductItemParameters> e)
        {
            DisplayProductItemParameters parameters = e.Request;

            if (ProductsRecyclerView.IsAlive() && ProductsRecyclerView.GetAdapter() is RecyclerViewObservableGroupedAdapter groupedAdapter)
            {
                var position = 0;

                // Each earlier section counts as its item count plus 2 positions; the target
                // section adds 1, plus ChildItemIndex+1 when a child is given. With section counts
                // 3 and 4 and ItemIndex 2: position becomes 5, then 11, then 12, or 13 with
                // ChildItemIndex 0.
                for (var i = 0; i <= parameters.ItemIndex; i++)
                {
                    if (i == parameters.ItemIndex)
                    {
                        position = position + 1 + (parameters.ChildItemIndex != null ? parameters.ChildItemIndex.Value + 1 : 0);
                        break;
                    }

                    var itemCount = groupedAdapter.GetSectionItemsCount(i);
                    position += itemCount + 2;
                }

                ProductsRecyclerView.SmoothScrollToPosition(position);
            }
        }
    }
}
