using System;
using System.Globalization;
using FlexiMvvm;
using FlexiMvvm.ValueConverters;
using JetBrains.Annotations;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Converts an image path.
    /// </summary>
    public sealed class ImagePathValueConverter : ValueConverter<string, string>
    {
        /// <summary>
        /// Converts the source type value to a value of the destination type.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        protected override ConversionResult<string> Convert(
            string? value,
            [NotNull] Type targetType,
            object? parameter,
            CultureInfo culture)
        {
            // Only absolute, well-formed URIs get the sizing parameter; relative or local paths
            // pass through unchanged.
            if (Uri.IsWellFormedUriString(value, UriKind.Absolute))
            {
                // A null, non-string or blank parameter leaves the URL as is.
                if (parameter is not null and string parameterString &&
                    !string.IsNullOrWhiteSpace(parameterString))
                {
                    // Appends with "?" when there is no query yet, otherwise with "&"; e.g.
                    // "a/b.png" plus "w=300" gives "a/b.png?w=300".
                    if (!value.SelfOrEmpty().Contains("?"))
                    {
                        return ConversionResult<string>.SetValue(value + "?" + parameterString);
                    }
                    else
                    {
                        return ConversionResult<string>.SetValue(value + "&" + parameterString);
                    }
                }
            }

            // Null input becomes empty.
            return ConversionResult<string>.SetValue(value.SelfOrEmpty());
        }
    }
}
