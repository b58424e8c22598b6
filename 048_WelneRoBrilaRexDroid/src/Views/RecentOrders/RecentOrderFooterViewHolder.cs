/*
 * Renders the footer of one recent-order section. It shows the order's total cost and a reorder
 * button bound to the section's RecentOrderItemViewModel. Views are looked up once in the
 * constructor and reused each time the holder is bound.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders;

namespace WelneRo.BrilaRex.Droid.Views.RecentOrders
{
    public class RecentOrderFooterViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder
        <RecentOrdersViewModel, RecentOrderItemViewModel>
    {
        public RecentOrderFooterViewHolder(View view) : base(view)
        {
            TotalCostTextView = view.FindViewById<TextView>(Resource.Id.textViewTotalCost);
            ReorderButton = view.FindViewById<Button>(Resource.Id.reorderButton);
        }

        private TextView TotalCostTextView { get; }
        private Button ReorderButton { get; }

        public override void Bind(BindingSet<RecentOrderItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TotalCostTextView).For(v => v.TextBinding()).To(vm => vm.TotalCostText);
            // VisibleInvisibleValueConverter maps AllowReorder to visible or invisible. Invisible
            // still reserves the button's space, so the footer height stays the same whether or
            // not reordering is allowed.
            bindingSet.Bind(ReorderButton).For(v => v.VisibilityBinding()).To(vm => vm.AllowReorder)
                .WithConversion<VisibleInvisibleValueConverter>();
            // Clicks run ReorderCommand. While AllowReorder is false the button is hidden and
            // cannot be tapped.
            bindingSet.Bind(ReorderButton).For(v => v.ClickBinding()).To(vm => vm.ReorderCommand);
        }
    }
}
