/*
 * Shows one tip option in a list, using two overlapping buttons for the selected and unselected
 * looks. IsSelected decides which of the two is visible. Both buttons share the same text, command
 * and accessibility descriptor, so a tap acts the same way whichever one is shown.
 */
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    public class OrderTipItemViewHolder : RecyclerViewBindableItemViewHolder<OrderTipsViewModel, OrderTipsItemViewModel>
    {
        public OrderTipItemViewHolder(Android.Views.View view)
            : base(view)
        {
            // Two separate buttons are used so each can have its own look, and only visibility
            // switches between them.
            ItemSelectedButton = view.FindViewById<FrameworkButton>(Resource.Id.order_tip_item_name_selected_button);
            ItemDefaultButton = view.FindViewById<FrameworkButton>(Resource.Id.order_tip_item_name_default_button);
        }

        public FrameworkButton ItemSelectedButton { get; protected set; }
        public FrameworkButton ItemDefaultButton { get; protected set; }

        public override void Bind(BindingSet<OrderTipsItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(ItemSelectedButton).For(v => v.TextBinding()).To(vm => vm.Name);
            // Both buttons run SelectCommand, so a tap selects the tip whichever button is
            // visible.
            bindingSet.Bind(ItemSelectedButton).For(v => v.ClickBinding()).To(vm => vm.SelectCommand);
            // Visible only when IsSelected is true; the inverted binding on the default button
            // makes exactly one of the two visible.
            bindingSet.Bind(ItemSelectedButton).For(v => v.VisibilityBinding()).To(vm => vm.IsSelected).WithConversion<FlexiMvvm.ValueConverters.VisibleGoneValueConverter>();
            // Both buttons read the accessibility descriptor from the item's
            // AccessibilityDecorator, so assistive text stays the same when selection changes.
            bindingSet.Bind(ItemSelectedButton).For<Android.Widget.TextView, AccessibilityDescriptor>(v => v.SetAccessibilityBinding()).To(vm => vm.AccessibilityDecorator.ItemAccessibilityDescriptor);

            bindingSet.Bind(ItemDefaultButton).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(ItemDefaultButton).For(v => v.ClickBinding()).To(vm => vm.SelectCommand);
            bindingSet.Bind(ItemDefaultButton).For(v => v.VisibilityBinding()).To(vm => vm.IsSelected).WithConversion<FlexiMvvm.ValueConverters.InvertedVisibleGoneValueConverter>();
            bindingSet.Bind(ItemDefaultButton).For<Android.Widget.TextView, AccessibilityDescriptor>(v => v.SetAccessibilityBinding()).To(vm => vm.AccessibilityDecorator.ItemAccessibilityDescriptor);
        }
    }
}
