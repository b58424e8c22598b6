/*
 * Immutable pair of a display label and a tax amount, both set once through the constructor.
 */
namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    public class TaxItem
    {
        public TaxItem(string label, double tax)
        {
            Label = label;
            Tax = tax;
        }

        public string Label { get; }

        public double Tax { get; }
    }
}
