/*
 * Maps a switch's on or off state to the matching localized accessibility text, so both states
 * produce a description for assistive technology.
 */
namespace WelneRo.ZalnoRel.Presentation.ValueConverters
{
    using System;
    using System.Globalization;
    using FlexiMvvm.ValueConverters;
    using WelneRo.ZalnoRel.Common.Resources;

    public class BoolToSwitchStateValueConverter : ValueConverter<bool, string>
    {
        protected override ConversionResult<string> Convert(
            bool value,
            Type targetType,
            object parameter,
            CultureInfo culture) =>
            ConversionResult<string>.SetValue(value ? Strings.Accessibility_Switch_On_Text : Strings.Accessibility_Switch_Off_Text);
    }
}
