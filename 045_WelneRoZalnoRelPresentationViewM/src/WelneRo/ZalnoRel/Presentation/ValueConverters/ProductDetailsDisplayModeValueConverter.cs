/*
 * Maps the product details mode to its localized button label: Add gives the add-to-basket text
 * and Update gives the update-in-basket text.
 */
using System;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Presentation.ValueConverters
{
    public class ProductDetailsDisplayModeValueConverter : ValueConverter<ProductDetailsDisplayMode, string>
    {
        protected override ConversionResult<string> Convert(
            ProductDetailsDisplayMode value,
            Type targetType,
            object? parameter,
            System.Globalization.CultureInfo culture)
        {
            string result;
            switch (value)
            {
                case ProductDetailsDisplayMode.Add:
                    result = Strings.ProductDetails_AddToBasket_Button;
                    break;
                case ProductDetailsDisplayMode.Update:
                    result = Strings.ProductDetails_UpdateInBasket_Button;
                    break;
                // Any other enum value returns an unset result instead of a label.
                default:
                    return ConversionResult<string>.UnsetValue();
            }

            return ConversionResult<string>.SetValue(result);
        }
    }
}
