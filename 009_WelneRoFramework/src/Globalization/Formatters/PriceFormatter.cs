/*
 * Formats a price as US-dollar currency text, building the culture anew on every call. Pattern 1
 * puts the minus sign before the symbol, so 1234.5 gives "$1,234.50" and -3 gives "-$3.00".
 */
using System.Globalization;

namespace WelneRo.Framework.Globalization.Formatters;

public static class PriceFormatter
{
    public static string Format(double price)
    {
        var cultureInfo = CultureInfo.CreateSpecificCulture("en-US");
        cultureInfo.NumberFormat.CurrencyNegativePattern = 1;

        return price.ToString("C", cultureInfo);
    }
}
