/*
 * Presents one product line of a past order: its name, formatted total cost, comma-joined option
 * names and an availability flag supplied by the caller.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering.RecentOrders
{
    using System.Linq;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Core.Services.Order.Models;
    using WelneRo.Framework.Domain.Utils;

    public class RecentOrderProductItemViewModel : ViewModel
    {
        private RecentOrderProductItemViewModel(string name, double cost, string allCustomization, bool isAvailable)
        {
            Name = name;
            Cost = cost;
            AllOptionsText = allCustomization;
            IsAvailable = isAvailable;
        }

        public string Name { get; }

        private double Cost { get; }

        public string CostText => PriceFormatter.FormatPrice(Cost);

        public string AllOptionsText { get; }

        public bool IsAvailable { get; }

        public static RecentOrderProductItemViewModel Create(RecentProduct product, bool isAvailable)
        {
            // Option names are joined in order, so options named A and B give "A, B", and a
            // product with no options gets an empty string.
            var options = string.Join(", ", product.Options.Select(o => o.Name));

            return new RecentOrderProductItemViewModel(product.Name, product.TotalCost, options, isAvailable);
        }
    }
}
