using WelneRo.Framework.Ordering.FeeDetails;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WebApi = WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Order.Mappers
{
    /// <summary>
    /// Mapper class to manage conversion of tax from the Platform data model.
    /// </summary>
    public static class TaxItemMapper
    {
        /// <summary>
        /// Converts platform tax value to a client app tax item object.
        /// </summary>
        /// <param name="taxValue">Platform data object for tax item.</param>
        /// <returns>Client app tax Item object.</returns>
        public static TaxItem Map(this WebApi.TaxValue taxValue)
        {
            // Label and Tax are passed through unchanged; a null taxValue throws a
            // NullReferenceException instead of returning null.
            return new TaxItem(taxValue.Label, taxValue.Tax);
        }

        /// <summary>
        /// Converts the client app tax item object to the framework fee items object.
        /// </summary>
        /// <param name="taxItem">Client app tax item model.</param>
        /// <returns>Framework tax item.</returns>
        public static FeeItem ToFeeItem(this TaxItem taxItem)
        {
            // The framework fee item gets an empty middle argument, so only the label and amount
            // carry tax information.
            return new FeeItem(taxItem.Label, string.Empty, taxItem.Tax);
        }
    }
}
