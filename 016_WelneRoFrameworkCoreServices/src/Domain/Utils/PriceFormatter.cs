namespace WelneRo.Framework.Domain.Utils
{
    /// <summary>
    /// Formats prices for display as US dollars, e.g. 1.5 as "$1.50" and -1.5 as "-$1.50".
    /// </summary>
    public static class PriceFormatter
    {
        /// <summary>
        /// With a format the formatted price is put in its {0} place.
        /// </summary>
        public static string FormatPrice(double price, string format = null)
        {
            var formattedPrice = WelneRo.Framework.Globalization.Formatters.PriceFormatter.Format(price);
            return format == null ? formattedPrice : string.Format(format, formattedPrice);
        }
    }
}
