/*
 * Binding converter with the opposite mapping: false keeps the view accessible (Yes), and true
 * hides the view and all its descendants from accessibility services.
 */
namespace WelneRo.BrilaRex.Droid.ValueConverters
{
    using System;
    using System.Globalization;

    using Android.Views;

    using FlexiMvvm.ValueConverters;

    public class InvertedAccessibilityYesHideWithDescendantsConverter : ValueConverter<bool, ImportantForAccessibility>
    {
        protected override ConversionResult<ImportantForAccessibility> Convert(
            bool value,
            Type targetType,
            object? parameter,
            CultureInfo? culture)
        {
            var result = !value ? ImportantForAccessibility.Yes : ImportantForAccessibility.NoHideDescendants;
            return ConversionResult<ImportantForAccessibility>.SetValue(result);
        }
    }
}
