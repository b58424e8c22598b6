/*
 * Immutable pair of a tax label and its amount, both fixed by the constructor.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class TaxValue
    {
        public TaxValue(string label, double tax)
        {
            Label = label;
            Tax = tax;
        }

        public string Label { get; }
        public double Tax { get; }
    }
}
