/*
 * Binding converter from an empty-state image to a drawable resource id.
 */
namespace WelneRo.BrilaRex.Droid.ValueConverters
{
    using System;
    using System.Globalization;

    using FlexiMvvm.ValueConverters;

    using WelneRo.BrilaRex.Presentation.ViewModels.Shared.EmptyState;

    using Plugin.CurrentActivity;

    public class EmptyStateImageValueConverter : ValueConverter<EmptyStateImage, int>
    {
        protected override ConversionResult<int> Convert(
            EmptyStateImage value,
            Type targetType,
            object? parameter,
            CultureInfo? culture)
        {
            // Locations and Rewards map to compiled resource ids; any other image is looked up by
            // name at runtime.
            if (value == EmptyStateImage.Locations)
            {
                return ConversionResult<int>.SetValue(global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_empty_state_locations);
            }
            else if (value == EmptyStateImage.Rewards)
            {
                return ConversionResult<int>.SetValue(global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_empty_state_rewards);
            }

            var activity = CrossCurrentActivity.Current.Activity;
            // GetIdentifier searches the current activity's package for a drawable named
            // ResourceName and returns 0 when none exists, for example when the name is
            // misspelled.
            int id = activity.Resources.GetIdentifier(value.ResourceName, "drawable", activity.PackageName);

            return ConversionResult<int>.SetValue(id);
        }
    }
}
