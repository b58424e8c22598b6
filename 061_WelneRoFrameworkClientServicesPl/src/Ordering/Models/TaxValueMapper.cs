/*
 * Copies a tax's label and amount from the ITaxValue shape into either the framework TaxValue or a
 * new platform type.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class TaxValueMapper
    {
        public static TaxValue ToFramework(this ITaxValue taxValue)
        {
            // This method does not check for null, so each tax passed in, including each list
            // entry that OrderMapper sends, must be non-null.
            return new TaxValue(taxValue.Label, taxValue.Tax);
        }

        public static TTaxValue ToPlatform<TTaxValue>(this ITaxValue taxValue) where TTaxValue : ITaxValue, new()
        {
            var taxValueModel = new TTaxValue
            {
                Label = taxValue.Label,
                Tax = taxValue.Tax
            };

            return taxValueModel;
        }
    }
}
