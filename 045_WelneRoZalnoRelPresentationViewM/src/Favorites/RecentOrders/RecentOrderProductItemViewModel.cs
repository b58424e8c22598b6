/*
 * Flattens one ordered product into display texts: its name, its formatted total cost and its
 * option names joined one per line.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.RecentOrders
{
    public class RecentOrderProductItemViewModel : ViewModel
    {
        public RecentOrderProductItemViewModel(RecentOrderProduct product)
        {
            Name = product.Name;
            CostText = PriceFormatter.FormatPrice(product.TotalCost);
            // Null Options becomes an empty list, so AllCustomizations is then an empty string.
            // Options "A" and "B" give "A", a newline, then "B".
            var allOptions = product.Options?.Select(o => o.Name) ?? new string[0];
            AllCustomizations = string.Join(System.Environment.NewLine, allOptions);
        }

        public string Name { get; }

        public string CostText { get; }

        public string AllCustomizations { get; }
    }
}
