/*
 * Shows one order total row. The constructor caches the name text, info button and amount text
 * views from the inflated view. Bind then wires them to the view model's Name, ShowInfoCommand,
 * HasInfo and AmountText. Setting a null view model collapses the whole row rather than leaving it
 * on screen.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Ordering.Legacy.OrderTotal.Views
{
    public sealed class OrderTotalItemViewHolder : ViewHolderBase<OrderTotalItemView, OrderTotalItemViewModel>
    {
        public OrderTotalItemViewHolder(OrderTotalItemView view) : base(view)
        {
            NameTextView = view.FindViewById<TextView>(Resource.Id.order_total_item_name_text_view).NotNull();
            InfoButton = view.FindViewById<ImageButton>(Resource.Id.order_total_item_info_button).NotNull();
            AmountTextView = view.FindViewById<TextView>(Resource.Id.order_total_item_amount_text_view).NotNull();
        }

        private TextView NameTextView { get; }

        private ImageButton InfoButton { get; }

        private TextView AmountTextView { get; }

        public override void SetViewModel(OrderTotalItemViewModel? viewModel)
        {
            base.SetViewModel(viewModel);

            // Gone rather than Invisible, so a row with no view model takes up no space in the
            // layout.
            View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<OrderTotalItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(NameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);
            bindingSet.Bind(InfoButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ShowInfoCommand);
            // HasInfo only changes the button's visibility through the converter; the click
            // binding to ShowInfoCommand above stays in place either way.
            bindingSet.Bind(InfoButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.HasInfo)
                .WithConversion<VisibleInvisibleValueConverter>();
            bindingSet.Bind(AmountTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.AmountText);
        }
    }
}
