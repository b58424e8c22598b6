/*
 * Binding converter for accessibility: true keeps a view in the accessibility tree (Yes), and
 * false hides the view and all its descendants from accessibility services (NoHideDescendants).
 */
namespace WelneRo.BrilaRex.Droid.ValueConverters
{
    using System;
    using System.Globalization;

    using Android.Views;

    using FlexiMvvm.ValueConverters;

    public class AccessibilityYesHideWithDescendantsConverter : ValueConverter<bool, ImportantForAccessibility>
    {
        protected override ConversionResult<ImportantForAccessibility> Convert(
            bool value,
            Type targetType,
            object? parameter,
            CultureInfo? culture)
        {
            var result = value ? ImportantForAccessibility.Yes : ImportantForAccessibility.NoHideDescendants;
            return ConversionResult<ImportantForAccessibility>.SetValue(result);
        }
    }
}
