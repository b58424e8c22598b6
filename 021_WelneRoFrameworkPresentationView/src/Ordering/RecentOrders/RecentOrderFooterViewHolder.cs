/*
 * Footer cell for one recent-order section, showing the order's subtotal and a reorder button. The
 * constructor looks up both views and subscribes the button's click. A click passes this section's
 * Group to the list context's ReorderCommand.
 */
using System;
using Android.Runtime;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Views.Ordering.RecentOrders
{
    public class RecentOrderFooterViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<IRecentOrdersViewModel, RecentOrderItemViewModel>
    {
        public RecentOrderFooterViewHolder(View view)
            :base(view)
        {
            SubtotalCostTextView = view.FindViewById<TextView>(Resource.Id.cell_recent_order_subtotal_cost_textview);
            ReorderButton = view.FindViewById<Button>(Resource.Id.cell_recent_order_reorder_button);

            // The handler is attached once, here, so recycling this holder for another section
            // does not add a second handler.
            ReorderButton.ClickWeakSubscribe(ReorderButtonOnClick);
        }

        private TextView SubtotalCostTextView { get; }

        private Button ReorderButton { get; }

        public override void Bind(BindingSet<RecentOrderItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(SubtotalCostTextView).For(v => v.TextBinding()).To(vm => vm.SubtotalCostText);
        }

        private void ReorderButtonOnClick(object? sender, EventArgs e)
        {
            // If ItemsContext is null, the click does nothing. Otherwise the command receives the
            // group this footer is currently bound to.
            ItemsContext?.ReorderCommand.Execute(Group);
        }
    }
}
