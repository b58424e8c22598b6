/*
 * Plain settable name-and-price pair, stored in serialized form in the confirmation parameters'
 * ReceiptItems list.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderConfirmation
{
    public class ReceiptItem
    {
        public string Name { get; set; }

        public double Price { get; set; }
    }
}
