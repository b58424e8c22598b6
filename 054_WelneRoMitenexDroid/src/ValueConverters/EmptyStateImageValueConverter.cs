using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.EmptyState;
using Plugin.CurrentActivity;

namespace WelneRo.Mitenex.Droid.ValueConverters
{
    public class EmptyStateImageValueConverter : ValueConverter<EmptyStateImage, int>
    {
        protected override ConversionResult<int> Convert(EmptyStateImage value, Type targetType, object parameter, CultureInfo culture)
        {
            var activity = CrossCurrentActivity.Current.Activity;
            // Resolves the drawable by the name the view model supplies; an unknown name gives 0
            // instead of throwing, and a null name (no image) gives 0.
            var imageResourceId = value.ResourceName == null ? 0 : activity.Resources.GetIdentifier(value.ResourceName, "drawable", activity.PackageName);

            return ConversionResult<int>.SetValue(imageResourceId);
        }
    }
}
