/*
 * Builds the horizontal product category strip and connects it to a
 * ProductCategorySelectorViewModel. The constructor finds the RecyclerView and gives it the
 * adapter and a horizontal layout manager. SetViewModel passes the view model to the adapter as
 * the items context. Bind feeds the categories to the adapter and sends item clicks to
 * SelectCategoryCommand.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductCategorySelector;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Views;

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.ProductCategorySelector
{
    public class ProductCategorySelectorViewHolder : ViewHolderBase<View, ProductCategorySelectorViewModel>
    {
        public ProductCategorySelectorViewHolder(View view) : base(view)
        {
            ProductCategoriesRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.product_category_selector_categories_rv)!;
            ProductCategoriesAdapter = new ProductCategorySelectorAdapter(ProductCategoriesRecyclerView);
            
            ProductCategoriesRecyclerView.SetAdapter(ProductCategoriesAdapter);
            // The LinearLayoutManager is horizontal and not reversed, so categories scroll
            // sideways in list order.
            ProductCategoriesRecyclerView.SetLayoutManager(new LinearLayoutManager(view.Context, LinearLayoutManager.Horizontal, false));
        }
        
        public RecyclerView ProductCategoriesRecyclerView { get; }
        
        public RecyclerView ProductsRecyclerView { get; }
        
        private ProductCategorySelectorAdapter ProductCategoriesAdapter { get; }

        public override void SetViewModel(ProductCategorySelectorViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            // This runs after base.SetViewModel so that ViewModel is already set. It gives the
            // adapter's item holders access to the parent view model through ItemsContext.
            ProductCategoriesAdapter.ItemsContext = ViewModel;
        }

        public override void Bind(BindingSet<ProductCategorySelectorViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            // The adapter's items follow the ProductCategories collection.
            bindingSet.Bind(ProductCategoriesAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.ProductCategories);
            
            // Item clicks in the adapter run SelectCategoryCommand, which is how a category
            // becomes selected.
            bindingSet.Bind(ProductCategoriesAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectCategoryCommand);
        }
    }
}
