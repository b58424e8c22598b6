using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>time mode to checked radio group value converter.</summary>
    public class TimeModeToCheckedRadioGroupValueConverter : ValueConverter<TimeMode, int>
    {
        /// <summary>Performs conversion.</summary>
        ///
        /// <param name="value">      The value.</param>
        /// <param name="targetType"> Type of the target.</param>
        /// <param name="parameter">  The converter parameter.</param>
        /// <param name="culture">    The culture.</param>
        ///
        /// <returns>The result of the operation.</returns>
        protected override ConversionResult<int> Convert(TimeMode value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // -1 is the value RadioGroup uses for no checked button, so any mode other than Asap
            // or Advance clears the selection.
            var mode = -1;
            if (value == TimeMode.Asap) {
                mode = Resource.Id.pickuptime_pickup_asap_radio_button;
            }

            if (value == TimeMode.Advance)
            {
                mode = Resource.Id.pickuptime_pickup_later_radio_button;
            }

            return ConversionResult<int>.SetValue(mode);
        }

        /// <summary>Performs back conversion.</summary>
        ///
        /// <param name="value">      The value.</param>
        /// <param name="targetType"> Type of the target.</param>
        /// <param name="parameter">  The converter parameter.</param>
        /// <param name="culture">    The culture.</param>
        ///
        /// <returns>The result of the back conversion.</returns>
        protected override ConversionResult<TimeMode> ConvertBack(int value, Type targetType,
            object parameter, CultureInfo culture)
        {
            // Any id except the later button reads back as Asap, including -1 when nothing is
            // checked. Other modes therefore do not survive a round trip.
            var mode = TimeMode.Asap;

            if (value == Resource.Id.pickuptime_pickup_later_radio_button)
            {
                mode = TimeMode.Advance;
            }

            return ConversionResult<TimeMode>.SetValue(mode);
        }
    }
}
