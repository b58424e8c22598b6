/*
 * Row cell for one product within a recent order. It shows the product's name, its cost text and
 * its options text. The options view is bound twice: once for its text and once for its
 * visibility. Both bindings come from the same AllOptionsText value.
 */
using Android.Runtime;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Views.Ordering.RecentOrders
{
    public class RecentOrderProductItemViewHolder : RecyclerViewBindableItemViewHolder<IRecentOrdersViewModel, RecentOrderProductItemViewModel>
    {
        public RecentOrderProductItemViewHolder(View view)
            :base(view)
        {
            NameTextView = view.FindViewById<TextView>(Resource.Id.cell_recent_order_product_name_textview);
            CostTextView = view.FindViewById<TextView>(Resource.Id.cell_recent_order_product_cost_textview);
            AllOptionsTextView = view.FindViewById<TextView>(Resource.Id.cell_recent_order_product_options_textview);
        }

        private TextView NameTextView { get; }

        private TextView CostTextView { get; }

        private TextView AllOptionsTextView { get; }

        public override void Bind(BindingSet<RecentOrderProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(NameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(CostTextView).For(v => v.TextBinding()).To(vm => vm.CostText);
            bindingSet.Bind(AllOptionsTextView).For(v => v.TextBinding()).To(vm => vm.AllOptionsText);
            // This second binding on the same view sets visibility rather than text. It passes
            // AllOptionsText through VisibleGoneValueConverter, which chooses between Visible and
            // Gone, so a hidden options line takes up no space.
            bindingSet.Bind(AllOptionsTextView).For(v => v.VisibilityBinding()).To(vm => vm.AllOptionsText).WithConversion<VisibleGoneValueConverter>();
        }
    }
}
