/*
 * Shows the product's available sizes as a horizontal list of cells and lets the user pick one.
 * The section appears only when there is more than one size, because a single size gives nothing
 * to choose. Bind feeds the size list into the adapter and sends cell taps to SelectSizeCommand.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Sizes;
using AndroidX.RecyclerView.Widget;
using Android.Views;

namespace WelneRo.BrilaRex.Droid.Views.ProductDetails.Sizes
{
    public class ProductDetailsSizesViewHolder : ViewHolderBase<View, ProductDetailsSizesViewModel>
    {
        /// <summary>
        /// A product with exactly this many sizes has only its default one, so the selector is
        /// hidden.
        /// </summary>
        private const int _onlyDefaultSizeAvailableCount = 1;

        public ProductDetailsSizesViewHolder(View view) : base(view)
        {
            SizesRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.productSizesRecyclerView);
            ProductSizesAdapter = new ProductSizeRecyclerViewAdapter(SizesRecyclerView);
            SizesRecyclerView.SetLayoutManager(new LinearLayoutManager(view.Context, LinearLayoutManager.Horizontal, false));
            SizesRecyclerView.SetAdapter(ProductSizesAdapter);
        }

        private RecyclerView SizesRecyclerView { get; }

        private ProductSizeRecyclerViewAdapter ProductSizesAdapter { get; }

        public override void SetViewModel(ProductDetailsSizesViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // With a null view model the lifted comparison null > 1 is false, so the section is
            // Gone; one size gives 1 > 1, also Gone; three sizes give Visible. No binding updates
            // this later, so visibility follows the count at the time the view model is set.
            View.Visibility = (viewModel?.ProductSizes.Count > _onlyDefaultSizeAvailableCount) ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<ProductDetailsSizesViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ProductSizesAdapter)
                     .For(v => v.ItemsBinding())
                     .To(vm => vm.ProductSizes);

            // A tap on any size cell runs SelectSizeCommand.
            bindingSet.Bind(ProductSizesAdapter)
                      .For(v => v.ItemClickedBinding())
                      .To(vm => vm.SelectSizeCommand);
        }
    }
}
