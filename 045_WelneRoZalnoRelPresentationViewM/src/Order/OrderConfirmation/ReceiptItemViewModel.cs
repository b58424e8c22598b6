/*
 * Fixed name and price for display. LocalizedPrice formats Price through PriceFormatter on every
 * read, passing null as the second argument.
 */
using WelneRo.ZalnoRel.Application.Utils;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderConfirmation
{
    public class ReceiptItemViewModel
    {
        public ReceiptItemViewModel(string name, double price)
        {
            Name = name;
            Price = price;
        }

        public string Name { get; private set; }

        public double Price { get; private set; }

        public string LocalizedPrice => PriceFormatter.FormatPrice(Price, null);
    }
}
