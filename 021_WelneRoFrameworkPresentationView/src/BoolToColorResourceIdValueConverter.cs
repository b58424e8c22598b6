using System;
using System.Globalization;
using System.Linq;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>A bool to color resource id value converter.</summary>
    public class BoolToColorResourceIdValueConverter : ValueConverter<bool, int>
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
            // A null parameter, a non-int sequence, or any count other than two gives UnsetValue
            // instead of a color id.
            if (parameter is System.Collections.Generic.IEnumerable<int> source)
            {
                // Copied once, so the count check and the indexing do not enumerate the sequence
                // twice.
                var intArray = source.ToArray();
                if (intArray.Length == 2)
                {
                    //based on our design we always will have 2 values passed the first is the true color and the second on is the false color
                    return ConversionResult<int>.SetValue(value ? intArray[0] : intArray[1]);
                }
            }

            return ConversionResult<int>.UnsetValue();
        }
    }
}
