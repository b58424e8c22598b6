/*
 * Supplies the activated delete icon drawable id when the bound Boolean is true.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class PaymentOptionDeleteIconValueConverter : ValueConverter<bool, int>
    {
        protected override ConversionResult<int> Convert(
            bool value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // For false no drawable id is produced; UnsetValue is returned instead of a second
            // icon.
            if (value)
            {
                return ConversionResult<int>.SetValue(Resource.Drawable.iconDeleteActivated);
            }

            return ConversionResult<int>.UnsetValue();
        }
    }
}
