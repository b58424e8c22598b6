/*
 * Turns a selection flag into an accessibility hint: true yields the localized selected hint and
 * false an empty string, so unselected items carry no hint text.
 */
namespace WelneRo.ZalnoRel.Presentation.ValueConverters
{
    using System;
    using System.Globalization;
    using FlexiMvvm.ValueConverters;
    using WelneRo.ZalnoRel.Common.Resources;

    public class BoolToSelectedAccessibilityHintValueConverter : ValueConverter<bool, string>
    {
        protected override ConversionResult<string> Convert(bool value,
            Type targetType,
            object? parameter,
            CultureInfo culture) =>
            ConversionResult<string>.SetValue(value ? Strings.Accessibility_Selected_Hint_Text : string.Empty);
    }
}
