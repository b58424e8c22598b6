/*
 * Section header cell for a recent order. It shows only the order's date text, bound from the
 * section's RecentOrderItemViewModel.
 */
using Android.Runtime;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Views.Ordering.RecentOrders
{
    public class RecentOrderHeaderViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<IRecentOrdersViewModel, RecentOrderItemViewModel>
    {
        public RecentOrderHeaderViewHolder(View view)
            :base(view)
        {
            DateTextView = view.FindViewById<TextView>(Resource.Id.cell_recent_order_date_textview);
        }

        private TextView DateTextView { get; }

        public override void Bind(BindingSet<RecentOrderItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The date text is updated through the binding whenever the holder is bound to another
            // section's group.
            bindingSet.Bind(DateTextView).For(v => v.TextBinding()).To(vm => vm.DateText);
        }
    }
}
