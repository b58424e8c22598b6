/*
 * Binds a ProductItemViewModel onto an OrderConfirmationSummaryProductView with FlexiMvvm
 * bindings, after the base class's Bind. Name is shown as text only. Price text comes from
 * CostText, while its visibility follows the separate IsCostVisible flag. Header, description and
 * footer each take both text and visibility from a single model property (Size, Description and
 * AdditionalInfo) through VisibleGoneValueConverter.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;
using System.Linq.Expressions;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationSummaryProductViewHolder : ViewHolderBase<OrderConfirmationSummaryProductView, ProductItemViewModel>
    {
        public OrderConfirmationSummaryProductViewHolder(OrderConfirmationSummaryProductView view)
            : base(view)
        {
        }

        public override void Bind(BindingSet<ProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(View.NameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            bindingSet.Bind(View.PriceTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CostText);

            // Price visibility uses a flag of its own rather than the price text, so a cost string
            // can be set and still be hidden.
            bindingSet.Bind(View.PriceTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsCostVisible)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(View.HeaderTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Size);

            // Header text and visibility share Size, so the header is shown or gone according to
            // what the converter returns for that value.
            bindingSet.Bind(View.HeaderTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.Size)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(View.DescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Description);

            bindingSet.Bind(View.DescriptionTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.Description)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(View.FooterTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.AdditionalInfo);

            bindingSet.Bind(View.FooterTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.AdditionalInfo)
                .WithConversion<VisibleGoneValueConverter>();
        }
    }
}
