/*
 * Shows the date line above each order section in the recent orders list. The constructor looks up
 * the date label once, and Bind, after the base bindings, binds the order item's DateText to that
 * label's text.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders;

namespace WelneRo.BrilaRex.Droid.Views.RecentOrders;

public class RecentOrderHeaderViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<RecentOrdersViewModel, RecentOrderItemViewModel>
{
    public RecentOrderHeaderViewHolder(View view) : base(view)
    {
        DateTextView = view.FindViewById<TextView>(Resource.Id.orderHeaderDateLabel);
    }

    private TextView DateTextView { get; }

    public override void Bind(BindingSet<RecentOrderItemViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        bindingSet.Bind(DateTextView).For(v => v.TextBinding()).To(vm => vm.DateText);
    }
}
