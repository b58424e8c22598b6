/*
 * Holds one order total row. The constructor finds the name text, info button and amount text
 * once, and Bind connects them to an OrderTotalItemViewModel. Setting a null view model hides the
 * whole row; any other view model shows it.
 */
namespace WelneRo.Framework.Ordering.OrderTotal.Views
{
    using Android.Views;
    using Android.Widget;
    using FlexiMvvm;
    using FlexiMvvm.Bindings;
    using FlexiMvvm.ValueConverters;
    using WelneRo.Framework.Views;

    public sealed class OrderTotalItemViewHolder : ViewHolderBase<OrderTotalItemView, OrderTotalItemViewModel>
    {
        public OrderTotalItemViewHolder(OrderTotalItemView view)
            : base(view)
        {
            NameTextView = view.FindViewById<TextView>(Resource.Id.order_total_item_name_text_view).NotNull();
            InfoButton = view.FindViewById<ImageButton>(Resource.Id.order_total_item_info_button).NotNull();
            AmountTextView = view.FindViewById<TextView>(Resource.Id.order_total_item_amount_text_view).NotNull();
        }

        private TextView NameTextView { get; }

        private ImageButton InfoButton { get; }

        private TextView AmountTextView { get; }

        public override void SetViewModel(OrderTotalItemViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            // Gone rather than Invisible, so a row without a view model takes no space in its
            // parent.
            View.Visibility = viewModel is null ? ViewStates.Gone : ViewStates.Visible;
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

            // The info button is both wired to ShowInfoCommand and shown or hidden from HasInfo,
            // so the command can only be reached on rows whose view model reports info.
            bindingSet.Bind(InfoButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.HasInfo)
                .WithConversion<VisibleInvisibleValueConverter>();

            // The amount arrives as ready-made text from the view model, and no formatting happens
            // here.
            bindingSet.Bind(AmountTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.AmountText);
        }
    }
}
