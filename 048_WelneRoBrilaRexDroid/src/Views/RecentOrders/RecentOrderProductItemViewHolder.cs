/*
 * Renders one product row inside a recent order. It shows the product's name, its cost and a
 * summary of its chosen options. Views are found once in the constructor, and Bind attaches them
 * to a RecentOrderProductItemViewModel each time the row is bound. The options line can collapse
 * so that rows without options stay compact.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders;
using TextView = Android.Widget.TextView;
using RecentOrderProductItemViewModel = WelneRo.Framework.Presentation.Views.Ordering.RecentOrders.RecentOrderProductItemViewModel;

namespace WelneRo.BrilaRex.Droid.Views.RecentOrders
{
    /// <summary>
    /// The item view model type is the Framework one, chosen through the using alias above, while
    /// the section's parent view model comes from BrilaRex.
    /// </summary>
    public class RecentOrderProductItemViewHolder : RecyclerViewBindableItemViewHolder
        <RecentOrdersViewModel, RecentOrderProductItemViewModel>
    {
        public RecentOrderProductItemViewHolder(View view) : base(view)
        {
            NameTextView = view.FindViewById<TextView>(Resource.Id.textViewName);
            CostTextView = view.FindViewById<TextView>(Resource.Id.textViewCost);
            AllOptionsTextView = view.FindViewById<TextView>(Resource.Id.textViewAllOptions);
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
            // The same AllOptionsText string also drives visibility through
            // VisibleGoneValueConverter. When it is hidden, the view takes no space, unlike the
            // footer's invisible reorder button.
            bindingSet.Bind(AllOptionsTextView).For(v => v.VisibilityBinding()).To(vm => vm.AllOptionsText)
                .WithConversion<VisibleGoneValueConverter>();
        }
    }
}
