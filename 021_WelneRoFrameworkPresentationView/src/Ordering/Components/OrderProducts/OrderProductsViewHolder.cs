/*
 * Hosts the order products RecyclerView. The constructor creates the grouped adapter and a
 * vertical linear layout. Bind feeds OrderProductItems into the adapter as grouped items.
 * SetViewModel keeps the adapter's ItemsContext in step with the current view model.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using Plugin.CurrentActivity;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
    /// <summary>
    /// Represents view holder for order products.
    /// </summary>
    public class OrderProductsViewHolder : ViewHolderBase<View, OrderProductsViewModel>
    {
        private OrderProductsRecyclerAdapter _orderProductsRecyclerAdapter;

        public OrderProductsViewHolder(View view)
            : base(view)
        {
            ProductsRecyclerView = View.FindViewById<RecyclerView>(Resource.Id.order_review_products_recyclerView);
            // ViewModel here is whatever the base class holds during construction. SetViewModel
            // overwrites the adapter's ItemsContext later, so the adapter does not keep this first
            // value.
            _orderProductsRecyclerAdapter = new OrderProductsRecyclerAdapter(ViewModel, ProductsRecyclerView);
            ProductsRecyclerView.SetAdapter(_orderProductsRecyclerAdapter);
            // The false argument keeps items in normal top-to-bottom order, and the current
            // activity serves as the layout manager's context.
            ProductsRecyclerView.SetLayoutManager(new LinearLayoutManager(
                    CrossCurrentActivity.Current.Activity,
                    LinearLayoutManager.Vertical,
                    false));
        }

        public RecyclerView ProductsRecyclerView { get; }

        public override void Bind(BindingSet<OrderProductsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_orderProductsRecyclerAdapter)
            .For(v => v.GroupedItemsBinding())
            .To(vm => vm.OrderProductItems);
        }

        public override void SetViewModel(OrderProductsViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // This runs after base.SetViewModel, so ViewModel already holds the newly passed
            // instance.
            _orderProductsRecyclerAdapter.ItemsContext = ViewModel;
        }
    }
}
