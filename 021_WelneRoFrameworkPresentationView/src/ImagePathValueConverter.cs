using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>An image path value converter.</summary>
    public class ImagePathValueConverter : ValueConverter<string, string>
    {
        /// <summary>Performs conversion.</summary>
        ///
        /// <param name="value">      The value.</param>
        /// <param name="targetType"> Type of the target.</param>
        /// <param name="parameter">  The converter parameter.</param>
        /// <param name="culture">    The culture.</param>
        ///
        /// <returns>The result of the operation.</returns>
        protected override ConversionResult<string> Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // Without an ImagePathParamsBase parameter the path passes through unchanged. A null
            // result from the parameters also falls back to the original value.
            var paramSettings = parameter as ImagePathParamsBase;
            return ConversionResult<string>.SetValue(paramSettings?.GetImagePathWithParameters(value) ?? value);
        }
    }
}
