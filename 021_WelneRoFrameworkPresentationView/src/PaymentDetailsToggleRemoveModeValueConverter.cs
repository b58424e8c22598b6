using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>payment details toggle remove mode value converter.</summary>
    public class PaymentDetailsToggleRemoveModeValueConverter : ValueConverter<bool, int>
    {
        /// <summary>Performs conversion.</summary>
        ///
        /// <param name="value">      The value.</param>
        /// <param name="targetType"> Type of the target.</param>
        /// <param name="parameter">  The converter parameter.</param>
        /// <param name="culture">    The culture.</param>
        ///
        /// <returns>The result of the operation.</returns>
        protected override ConversionResult<int> Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            // While remove mode is on, the button shows the save icon, otherwise the edit icon.
            // SelectCarToggleButtonIconValueConverter uses the identical mapping.
            return ConversionResult<int>.SetValue(value ? Resource.Drawable.ic_save_24 : Resource.Drawable.ic_edit_24);
        }
    }
}
