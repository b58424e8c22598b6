/*
 * Turns an EmptyStateImage into an Android drawable resource id by looking up its resource name in
 * the current activity's package.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using Plugin.CurrentActivity;

namespace WelneRo.Framework.Views
{
	public sealed class EmptyStateImageValueConverter : ValueConverter<EmptyStateImage, int>
	{
		protected override ConversionResult<int> Convert(EmptyStateImage value, Type targetType, object parameter, CultureInfo culture)
		{
			var currentActivity = CrossCurrentActivity.Current.Activity;
			// GetIdentifier returns 0 when no drawable with that name exists, so a wrong name
			// yields 0.
			return ConversionResult<int>
				.SetValue(currentActivity.Resources.GetIdentifier(value.ResourceName, "drawable", currentActivity.PackageName));
		}
	}
}
