using Android.Text;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderConfirmation;
using Java.Lang;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderConfirmation
{
    /// <summary>
    /// View holder for receipt cell.
    /// </summary>
    public class OrderConfirmationReceiptIngredientCellViewHolder : RecyclerViewBindableItemViewHolder<OrderConfirmationViewModel, ReceiptItemViewModel>
    {
        /// <summary>
        /// The views are looked up once on first access and cached in these fields, so rebinding a
        /// recycled holder does not search the item view again.
        /// </summary>
        private TextView _ingredientName;
        private TextView _price;

        /// <summary>
        /// Creates a new instance of the <see cref="OrderConfirmationReceiptIngredientCellViewHolder"/> class.
        /// </summary>
        /// <param name="itemsContext">Items context.</param>
        /// <param name="itemView">Item view.</param>
        public OrderConfirmationReceiptIngredientCellViewHolder(object itemsContext, View itemView)
            : base(itemView)
        {
        }

        /// <summary>
        /// Gets the Text view with the ingredient name.
        /// </summary>
        public TextView IngredientName => _ingredientName ?? (_ingredientName = ItemView.FindViewById<TextView>(Resource.Id.orderConfirmationReceiptName));

        /// <summary>
        /// Gets the Text view with the price.
        /// </summary>
        public TextView Price => _price ?? (_price = ItemView.FindViewById<TextView>(Resource.Id.orderConfirmationReceiptPrice));
    
        /// <summary>
        /// Bind current VH to model.
        /// </summary>
        /// <param name="bindingSet">BindingSet to build bindings.</param>
        public override void Bind(BindingSet<ReceiptItemViewModel> bindingSet)
        {
            // Base binding runs first so the inherited item bindings are set up before the cell
            // adds its own.
            base.Bind(bindingSet);
            // Name and localized price are bound as text, so the cell updates whenever the receipt
            // item view model raises a change for either property.
            bindingSet.Bind(IngredientName).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(Price).For(v => v.TextBinding()).To(vm => vm.LocalizedPrice);
        }
    }
}
