/*
 * Converts a tax value into a fee item, passing its label through SelfOrEmpty, an empty second
 * text and the tax amount.
 */
using FlexiMvvm;
using WelneRo.Framework.Ordering.FeeDetails;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order
{
    public static class TaxValueMapper
    {
        public static FeeItem ToFeeItem(this TaxValue taxValue)
        {
            return new FeeItem(taxValue.Label.SelfOrEmpty(), string.Empty, taxValue.Tax);
        }
    }
}
