/*
 * Wraps the order summary container: the constructor finds the products list and the add-items
 * button inside it. SetViewModel shows or hides the whole container depending on whether a view
 * model is given. Bind then connects the products holder and the button to the same
 * OrderReviewViewModel.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts;
using WelneRo.Framework.Views;
using Object = Java.Lang.Object;
using View = Android.Views.View;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderReview
{
    public class OrderReviewSummaryViewHolder : ViewHolderBase<View, OrderReviewViewModel>
    {
        private OrderProductsViewHolder OrderProductsViewHolder { get; }
        private Button AddItemsButton { get; }
        
        public OrderReviewSummaryViewHolder(View view) : base(view)
        {
            var productsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.order_review_products_recyclerView);
            // The products holder gets its own view model through the binding in Bind, not from
            // this constructor.
            OrderProductsViewHolder = new OrderProductsViewHolder(productsRecyclerView);
            AddItemsButton = view.FindViewById<Button>(Resource.Id.order_review_add_items_button);
        }

        public override void SetViewModel(OrderReviewViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // A null view model hides the container with Gone, so it takes no layout space.
            View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<OrderReviewViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            bindingSet.Bind(OrderProductsViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.OrderProductsViewModel);
            
            bindingSet.Bind(AddItemsButton).For(v => v.ClickBinding()).To(vm => vm.AddItemsCommand);
        }
    }
}
