using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>select car toggle button icon value converter.</summary>
    public class SelectCarToggleButtonIconValueConverter : ValueConverter<bool, int>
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
            // True shows the save icon, false the edit icon.
            // PaymentDetailsToggleRemoveModeValueConverter has the same mapping, so changing one
            // does not change the other.
            return ConversionResult<int>.SetValue(value ? Resource.Drawable.ic_save_24 : Resource.Drawable.ic_edit_24);
        }
    }
}
