using System;
using System.Globalization;
using Android.Content;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views.EmptyState;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>Empty state image value converter.</summary>
    public class EmptyStateImageValueConverter : ValueConverter<EmptyStateImage, int>
    {
        /// <summary>Performs conversion.</summary>
        ///
        /// <param name="value">      The value.</param>
        /// <param name="targetType"> Type of the target.</param>
        /// <param name="parameter">  The converter parameter.</param>
        /// <param name="culture">    The culture.</param>
        ///
        /// <returns>The result of the operation.</returns>
        protected override ConversionResult<int> Convert(EmptyStateImage value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // Finds the drawable by name in the current activity's package at run time. An unknown
            // name yields 0 rather than throwing, and so does None (no name: no image). A current
            // activity must be registered with the plugin first.
            if (value.ResourceName is null)
            {
                return ConversionResult<int>.SetValue(0);
            }

            var activity = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity;
            return ConversionResult<int>.SetValue(activity.Resources
                .GetIdentifier(value.ResourceName, "drawable", activity.PackageName));
        }
    }
}
