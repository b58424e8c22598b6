/*
 * Presents one ordered product as bindable text for the confirmation list. Create is the entry
 * point: it takes the name, total cost and size name from the product, builds a modifier
 * description from the product and the given special instructions, and passes these to the
 * protected constructor. The constructor formats the cost once through PriceFormatter. Each
 * property setter is protected and compares the new value with the stored one, ordinally for
 * strings, raising PropertyChanged only on a real change. This lets subclasses update values
 * without redundant notifications.
 */
using System;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Utils;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    /// <summary>
    /// Info item for products in the list on the order confirmation screen.
    /// </summary>
    public class ProductItemViewModel : ViewModel
    {
        private string? _name;
        private string? _costText;
        /// <summary>
        /// Defaults to true through the constructor's optional parameter. Create always passes the
        /// caller's value instead.
        /// </summary>
        private bool _isCostVisible;
        private string? _size;
        private string? _description;
        private string? _additionalInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductItemViewModel"/> class.
        /// </summary>
        protected ProductItemViewModel(string? name, double cost, string? size, string? description, bool isCostVisible = true)
        {
            Name = name;
            // The cost is kept only as formatted text, not as a number. Any later change must set
            // CostText directly.
            CostText = PriceFormatter.FormatPrice(cost);
            IsCostVisible = isCostVisible;
            Size = size;
            // AdditionalInfo is not set here or in Create, so it stays null unless a subclass
            // assigns it.
            Description = description;
        }

        /// <summary>
        /// Product name
        /// </summary>
        public string? Name
        {
            get => _name;
            protected set
            {
                // The comparison is ordinal, so values that differ only in case count as changes
                // and raise a notification.
                if (String.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }
                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// Cost of product.
        /// </summary>
        public string? CostText
        {
            get => _costText;
            protected set
            {
                if (String.Equals(_costText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _costText = value;
                RaisePropertyChanged(nameof(CostText));
            }
        }

        public bool IsCostVisible
        {
            get => _isCostVisible;
            protected set
            {
                if (_isCostVisible == value)
                {
                    return;
                }
                _isCostVisible = value;
                RaisePropertyChanged(nameof(IsCostVisible));
            }
        }

        /// <summary>
        /// Size of product.
        /// </summary>
        public string? Size
        {
            get => _size;
            protected set
            {
                if (String.Equals(_size, value, StringComparison.Ordinal))
                {
                    return;
                }
                _size = value;
                RaisePropertyChanged(nameof(Size));
            }
        }

        /// <summary>
        /// Details about selected modifier options.
        /// </summary>
        public string? Description
        {
            get => _description;
            protected set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }
                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Additional info.
        /// </summary>
        public string? AdditionalInfo
        {
            get => _additionalInfo;
            protected set
            {
                if (String.Equals(_additionalInfo, value, StringComparison.Ordinal))
                {
                    return;
                }
                _additionalInfo = value;
                RaisePropertyChanged(nameof(AdditionalInfo));
            }
        }

        /// <summary>
        /// Creates instance of <see cref="ProductItemViewModel"/>
        /// </summary>
        public static ProductItemViewModel Create(OrderProduct product, bool isCostVisible, string? specialInstructions)
        {
            // Size is null when the product has no size. The description combines the product's
            // modifier changes with specialInstructions through GetModifierModificationsString.
            // isCostVisible is passed by position after named arguments, which C# accepts because
            // it is in its own parameter position.
            var viewModel = new ProductItemViewModel(
                name: product.Name,
                cost: product.TotalCost,
                size: product.Size?.Name,
                description: product.GetModifierModificationsString(specialInstructions),
                isCostVisible);
            return viewModel;
        }
    }
}
