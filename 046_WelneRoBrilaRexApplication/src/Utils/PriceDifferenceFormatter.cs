/*
 * Turns a price change into signed display text.
 */
using WelneRo.Framework.Domain.Utils;
using WelneRo.BrilaRex.Common.Resources;
using System;

namespace WelneRo.BrilaRex.Application.Utils
{
    public static class PriceDifferenceFormatter
    {
        public static string FormatPriceDifference(double? price, string priceFormat = null)
        {
            // A missing price gives an empty string instead of a signed value.
            if (!price.HasValue)
            {
                return string.Empty;
            }

            if (string.IsNullOrWhiteSpace(priceFormat))
            {
                priceFormat = Strings.PriceDifference_Plain_FormatText;
            }

            // Zero counts as positive and gets a plus sign. The absolute value is formatted by
            // PriceFormatter, and the sign and amount are passed as the two format arguments in
            // that order; for example, -2.5 gives minus and the formatted 2.5.
            var priceSign = price >= 0 ? '+' : '-';
            price = Math.Abs(price.Value);

            return string.Format(priceFormat, priceSign, PriceFormatter.FormatPrice(price.Value));
        }
    }
}
