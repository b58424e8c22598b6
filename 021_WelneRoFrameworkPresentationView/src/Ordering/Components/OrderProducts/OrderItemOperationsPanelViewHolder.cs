/*
 * Wires the edit, duplicate and remove buttons of an order item's operations panel to the view
 * model, so a click runs the matching command and each button takes its accessibility data from
 * the view model's AccessibilityDecorator.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
    public class OrderItemOperationsPanelViewHolder : ViewHolderBase<View, OrderItemOperationsPanelViewModel>
    {
        /// <summary>
        /// Looks up the three buttons once in the panel's view, and Bind then attaches bindings to
        /// them; FindViewById returns null if an id is absent from the inflated layout.
        /// </summary>
        public OrderItemOperationsPanelViewHolder(View view) : base(view)
        {
            EditButton = view.FindViewById<Button>(Resource.Id.order_product_operations_edit_button);
            DuplicateButton = view.FindViewById<Button>(Resource.Id.order_product_operations_duplicate_button);
            RemoveButton = view.FindViewById<ImageButton>(Resource.Id.order_product_operations_remove_button);
        }

        private Button EditButton { get; }
        private Button DuplicateButton { get; }
        private ImageButton RemoveButton { get; }

        /// <summary>
        /// Calls the base first so its bindings are kept; the remove button's click runs
        /// DeleteCommand.
        /// </summary>
        public override void Bind(BindingSet<OrderItemOperationsPanelViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(EditButton).For(v => v.ClickBinding()).To(vm => vm.EditCommand);
            bindingSet.Bind(DuplicateButton).For(v => v.ClickBinding()).To(vm => vm.DuplicateCommand);
            bindingSet.Bind(RemoveButton).For(v => v.ClickBinding()).To(vm => vm.DeleteCommand);
            bindingSet.Bind(EditButton).For(v => v.SetAccessibilityBinding()).To(vm => vm.AccessibilityDecorator.EditAccessibilityDescriptor);
            bindingSet.Bind(DuplicateButton).For(v => v.SetAccessibilityBinding()).To(vm => vm.AccessibilityDecorator.DuplicateAccessibilityDescriptor);
            bindingSet.Bind(RemoveButton).For(v => v.SetAccessibilityBinding()).To(vm => vm.AccessibilityDecorator.DeleteAccessibilityDescriptor);
        }
    }
}
