/*
 * Maps an order type key string to its illustration drawable. Matching is exact and
 * case-sensitive.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// OrderTypeImageValueConverter
    /// </summary>
    public class OrderTypeImageValueConverter: ValueConverter<string, int>
    {
        /// <summary>
        ///  Convert method that determines orderType and sets proper image
        /// </summary>
        protected override ConversionResult<int> Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case "DeliveryOrderTypeImage":
                    return ConversionResult<int>.SetValue(Resource.Drawable.img_order_type_delivery_120);
                case "PickupOrderTypeImage":
                    return ConversionResult<int>.SetValue(Resource.Drawable.img_order_type_pickup_120);
                case "TableSideOrderTypeImage":
                    return ConversionResult<int>.SetValue(Resource.Drawable.img_order_type_table_side_120);
                // A null or unrecognised key returns UnsetValue instead of a drawable id, whereas
                // PaymentTypeToImageValueConverter falls back to Resource.Id.none.
                default:
                    return ConversionResult<int>.UnsetValue();

            }
        }
    }
}
