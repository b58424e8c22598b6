using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Utils;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    /// <summary>
    /// Base combo bundle item view model
    /// </summary>
    /// <seealso cref="FlexiMvvm.ViewModels.ViewModel" />
    public class ComboBundleItemViewModel : ViewModel
    {
        private string _comboName;
        private string _costText;
        private string _additionalInfo;
        private IReadOnlyList<ProductItemViewModel> _productsItems;

        /// <summary>Initializes the view models</summary>
        /// <param name="name">The name.</param>
        /// <param name="cost">The cost.</param>
        /// <param name="products">The products.</param>
        protected ComboBundleItemViewModel(string name, double cost, IEnumerable<ProductItemViewModel> products)
        {
            ComboName = name;
            CostText = PriceFormatter.FormatPrice(cost);
            // Materialised once so the lazy Select in Create is not re-run on each read of
            // Products.
            Products = products.ToList();
        }

        /// <summary>Gets the product name.</summary>
        public string ComboName
        {
            get => _comboName;
            protected set => RaiseAndSetIfChangedString(ref _comboName, value);
        }

        /// <summary>Gets the product cost text.</summary>
        public string CostText
        {
            get => _costText;
            protected set => RaiseAndSetIfChangedString(ref _costText, value);
        }

        /// <summary>Gets the product additional information.</summary>
        public string AdditionalInfo
        {
            get => _additionalInfo;
            protected set => RaiseAndSetIfChangedString(ref _additionalInfo, value);
        }

        /// <summary>Gets the product items.</summary>
        public IReadOnlyList<ProductItemViewModel> Products
        {
            get => _productsItems;
            protected set => RaiseAndSetIfChangedObject(ref _productsItems, value);
        }

        /// <summary>Creates the specified view model.</summary>
        /// <param name="product">The product.</param>
        public static ComboBundleItemViewModel Create(OrderProduct product)
        {
            // Special instructions go only to the first child product, so a combo shows them once;
            // a combo with no children shows them nowhere.
            var products = product.ChildProducts.Select((p, index) =>
                ProductItemViewModel.Create(p, false, index == 0 ? product.SpecialInstructions : string.Empty));

            // Cost is the combo's total cost, not a sum computed from the children.
            return new ComboBundleItemViewModel(product.Name, product.TotalCost, products);
        }
    }
}
