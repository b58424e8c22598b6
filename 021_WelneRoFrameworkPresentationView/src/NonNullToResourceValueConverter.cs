using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// set red dot around basket icon if it has any products in it
    /// </summary>
    public class NonNullToResourceValueConverter : ValueConverter<object, int>
    {
        /// <summary>
        /// Convert method that returns red dot resource around basket icon
        /// </summary>
        protected override ConversionResult<int> Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both conditions must hold: a non-null value and an int resource passed as the
            // converter parameter. A boxed value of another type is ignored.
            if (value != null && parameter is int resource)
            {
                return ConversionResult<int>.SetValue(resource);
            }

            // Falls back to Resource.Id.none, so a null value or a missing parameter still yields
            // a concrete result.
            return ConversionResult<int>.SetValue(Resource.Id.none);
        }
    }
}
