using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    /// <summary>
    /// ViewModel that represents info for the summary section of the order confirmation screen.
    /// </summary>
    public class OrderConfirmationSummaryViewModel : ViewModel
    {
        /// <summary>
        /// Starts empty rather than null so IsActive and bindings can enumerate before any info is
        /// set.
        /// </summary>
        private IReadOnlyCollection<IViewModel> _productItems = new List<IViewModel>();

        /// <summary>
        /// Contains list of product items
        /// </summary>
        public IReadOnlyCollection<IViewModel> ProductItems
        {
            get => _productItems;
            private set
            {
                // Equals here is reference equality on the collection, so a new list with the same
                // items still raises change notifications.
                if (Equals(ProductItems, value))
                {
                    return;
                }
                _productItems = value;
                // IsActive is derived from ProductItems, so it is announced together with it; a
                // new list is the only way IsActive can change.
                RaisePropertyChanged(nameof(IsActive));
                RaisePropertyChanged(nameof(ProductItems));
            }
        }

        /// <summary>
        /// Whether some product items exist
        /// </summary>
        public bool IsActive => ProductItems.Any();

        /// <summary>
        /// Sets info based on passed orderConfirmationInfo
        /// </summary>
        /// <param name="orderConfirmationInfo">Passed info to set.</param>
        public virtual void SetOrderConfirmationInfo(OrderConfirmationInfo? orderConfirmationInfo)
        {
            // A null info clears the list, which makes IsActive false and hides the section.
            if (orderConfirmationInfo is null)
            {
                ProductItems = new List<IViewModel>();
                return;
            }
            var OrderConfirmationList = new List<IViewModel>();
            // Products may be null; the item list then holds only the summary entry.
            var productItems = orderConfirmationInfo.Products?.Select(CreateProductItem) ?? Enumerable.Empty<IViewModel>();
            var summaryItem = CreateSummaryItem(orderConfirmationInfo);
            OrderConfirmationList.AddRange(productItems);
            // The summary is always the last entry, after every product, so once any info is set
            // IsActive is true even with no products.
            OrderConfirmationList.Add(summaryItem);
            ProductItems = OrderConfirmationList;
        }

        /// <summary>
        /// Creates <see cref="IViewModel"/> for order product.
        /// </summary>
        protected virtual IViewModel CreateProductItem(OrderProduct orderProduct)
        {
            // Combo bundles need their own item type; the out values from the check are not used
            // here.
            if (orderProduct.IsComboBundle(out _, out _))
            {
                // This product item is actually a combo bundle!
                return ComboBundleItemViewModel.Create(orderProduct);
            }
            // Default/base implementation
            return ProductItemViewModel.Create(orderProduct, isCostVisible: true, orderProduct.SpecialInstructions);
        }

        /// <summary>
        /// Creates view model for summary.
        /// </summary>
        protected virtual IViewModel CreateSummaryItem(OrderConfirmationInfo orderConfirmationInfo)
        {
            // Argument order must match SummaryItemViewModel.Create: subtotal, taxes and fees,
            // total, then discount, delivery fee, tip and gift card balance.
            return SummaryItemViewModel.Create(orderConfirmationInfo.Subtotal,
                                               orderConfirmationInfo.TotalTaxesAndFees,
                                               orderConfirmationInfo.Total,
                                               orderConfirmationInfo.Discount,
                                               orderConfirmationInfo.DeliveryFee,
                                               orderConfirmationInfo.Tip,
                                               orderConfirmationInfo.UsedGiftCardBalance);
        }
    }
}
