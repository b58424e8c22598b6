/*
 * Formats a nullable expiry date into the localized expiry text as MM/dd/yyyy, with no time-zone
 * conversion; null gives an empty string.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Globalization;
using WelneRo.ZalnoRel.Common.Resources;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Presentation.ValueConverters
{
    public class PromocodeExpireDateToStringConverter : ValueConverter<DateTime?, string>
    {
        protected override ConversionResult<string> Convert(
            DateTime? value,
            Type targetType,
            object? parameter,
            CultureInfo culture)
        {
            // The date is formatted exactly as it is given, whatever its Kind.
            return ConversionResult<string>.SetValue(
                value.HasValue
                    ? string.Format(
                        Strings.Rewards_GifCard_ExpiresDate_Format_Text,
                        DateFormatter.FormatDate(value.Value, "MM/dd/yyyy"))
                    : string.Empty);
        }
    }
}
