using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>A pickup options image value converter.</summary>
    public class PickupOptionsImageValueConverter : ValueConverter<string, int>
    {
        /// <summary>Performs conversion.</summary>
        ///
        /// <param name="value">        The value.</param>
        /// <param name="targetType">   Type of the target.</param>
        /// <param name="parameter">    The converter parameter.</param>
        /// <param name="culture">      The culture.</param>
        ///
        /// <returns>The result of the operation.</returns>
        protected override ConversionResult<int> Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // Matching is exact and case-sensitive. Null or unknown keys give UnsetValue, so
            // renaming a key means updating both this switch and whatever sends the key.
            switch (value)
            {
                case "CurbsideOptionImage":
                    {
                        return ConversionResult<int>.SetValue(Resource.Drawable.img_pickup_curbside_120);
                    }

                case "PickupStationOptionImage":
                    {
                        return ConversionResult<int>.SetValue(Resource.Drawable.img_pickup_station_120);
                    }

                case "PickupWindowOptionImage":
                    {
                        return ConversionResult<int>.SetValue(Resource.Drawable.img_pickup_window_120);
                    }

                default:
                    {
                        return ConversionResult<int>.UnsetValue();
                    }
            }
        }
    }
}
