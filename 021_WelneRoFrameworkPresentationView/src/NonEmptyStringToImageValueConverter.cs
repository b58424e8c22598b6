using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>non empty string to image value converter.</summary>
    public class NonEmptyStringToImageValueConverter : ValueConverter<string, int>
    {
        /// <summary>Performs conversion.</summary>
        ///
        /// <param name="value">      The value.</param>
        /// <param name="targetType"> Type of the target.</param>
        /// <param name="parameter">  The converter parameter.</param>
        /// <param name="culture">    The culture.</param>
        ///
        /// <returns>The result of the operation.</returns>
        protected override ConversionResult<int> Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // The id in the parameter is returned only for non-blank text. Blank text, or a
            // parameter that is not a boxed int, yields 0, which Android never assigns to a
            // resource.
            if (!string.IsNullOrWhiteSpace(value))
            {
                if (parameter is int image)
                {
                    return ConversionResult<int>.SetValue(image);
                }
            }

            return ConversionResult<int>.SetValue(0);
        }
    }
}
