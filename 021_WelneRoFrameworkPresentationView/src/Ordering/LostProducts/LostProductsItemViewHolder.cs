/*
 * Holds one lost-product row. Its text comes from the item view model's LostProductName, and the
 * list's view model is the items context.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;

namespace WelneRo.Framework.Presentation.Views.Ordering.LostProducts
{
    public class LostProductsItemViewHolder : RecyclerViewBindableItemViewHolder<LostProductsViewModel, LostProductsItemViewModel>
    {
        private TextView LostProductItemTextView { get; set; }

        public LostProductsItemViewHolder(View itemView) : base(itemView)
        {
            // The text view is found once per holder and reused as RecyclerView recycles the row
            // for other items.
            LostProductItemTextView = itemView.FindViewById<TextView>(Resource.Id.lost_product_item);
        }

        public override void Bind(BindingSet<LostProductsItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            // Re-binding to a new item replaces the text with that item's name.
            bindingSet.Bind(LostProductItemTextView)
                     .For(v => v.TextBinding()).To(vm => vm.LostProductName);
        }

    }
}
