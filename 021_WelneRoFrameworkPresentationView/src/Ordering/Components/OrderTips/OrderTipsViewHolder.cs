/*
 * Shows the tip choices for an order as a horizontal list, and hides the whole section when tips
 * are not available. The constructor creates the adapter and attaches it to the list once.
 * SetViewModel then points the adapter at the current view model and sets visibility at once. Bind
 * keeps the items and visibility in step as the view model changes.
 */
using FlexiMvvm.Collections;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;
using Plugin.CurrentActivity;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    public class OrderTipsViewHolder : ViewHolderBase<View, OrderTipsViewModel>
    {
        private OrderTipsAdapter _orderTipsRecyclerAdapter;
        public RecyclerView TipsRecyclerView { get; }
        public OrderTipsViewHolder(View view) : base(view)
        {
            TipsRecyclerView = View.FindViewById<RecyclerView>(Resource.Id.order_tips_recyclerView);
            _orderTipsRecyclerAdapter = new OrderTipsAdapter(ViewModel, TipsRecyclerView);
            TipsRecyclerView.SetAdapter(_orderTipsRecyclerAdapter);
            // The layout manager's context is the current activity as reported by the
            // CurrentActivity plugin.
            TipsRecyclerView.SetLayoutManager(new LinearLayoutManager(CrossCurrentActivity.Current.Activity, LinearLayoutManager.Horizontal, false));
        }

        public override void SetViewModel(OrderTipsViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // A null view model or IsAvailable false gives Gone. Setting visibility here applies
            // it on assignment, before any binding fires.
            View.Visibility = viewModel?.IsAvailable == true ? ViewStates.Visible : ViewStates.Gone;
            // Re-points the adapter at the newly assigned view model, replacing the context it was
            // given in the constructor.
            _orderTipsRecyclerAdapter.ItemsContext = ViewModel;
        }

        public override void Bind(BindingSet<OrderTipsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The adapter follows TipsItems, so items added to or removed from the collection show
            // up in the list.
            bindingSet.Bind(_orderTipsRecyclerAdapter)
                .For(adapter => adapter.ItemsBinding()).To<ObservableCollection<OrderTipsItemViewModel>>(viewModel => viewModel.TipsItems);

            bindingSet.Bind(View)
                .For(v => v.VisibilityBinding()).To(vm => vm.IsAvailable).WithConversion<VisibleGoneValueConverter>();
        }
    }
}
