/*
 * Builds a one-line delivery address text from a DeliveryAddress. The street comes first, then
 * floor, apartment and building, each joined by the separator and skipped when blank; floor and
 * apartment go through localized format strings, while building is appended as is.
 */
using System.Text;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Core.Services.Order
{
    public static class DeliveryAddressExtensions
    {
        public static string GetFullAddress(this DeliveryAddress deliveryAddress, string separator = ", ")
        {
            // With no usable street there is no address at all: a null address or blank street
            // returns an empty string even when the other parts are filled.
            if (string.IsNullOrWhiteSpace(deliveryAddress?.StreetAddress))
                return string.Empty;

            var fullAddress = new StringBuilder(deliveryAddress.StreetAddress);
            if (!string.IsNullOrWhiteSpace(deliveryAddress.Floor))
            {
                fullAddress.Append(separator);
                fullAddress.AppendFormat(Strings.DeliveryAddressInfo_Floor_Format, deliveryAddress.Floor);
            }
            if (!string.IsNullOrWhiteSpace(deliveryAddress.Apartment))
            {
                fullAddress.Append(separator);
                fullAddress.AppendFormat(Strings.DeliveryAddressInfo_Apartment_Format, deliveryAddress.Apartment);
            }
            if (!string.IsNullOrWhiteSpace(deliveryAddress.Building))
            {
                fullAddress.Append(separator);
                fullAddress.Append(deliveryAddress.Building);
            }
            return fullAddress.ToString();
        }
    }
}
