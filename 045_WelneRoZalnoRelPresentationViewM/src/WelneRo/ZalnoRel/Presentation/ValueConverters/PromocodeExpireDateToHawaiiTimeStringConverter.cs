/*
 * Formats a nullable expiry date as localized expiry text. The date is first converted to the
 * US/Hawaii time zone, then formatted as MM/dd/yyyy. A null date gives an empty string.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Globalization;
using WelneRo.ZalnoRel.Common.Resources;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Presentation.ValueConverters
{
    public class PromocodeExpireDateToHawaiiTimeStringConverter : ValueConverter<DateTime?, string>
    {
        protected override ConversionResult<string> Convert(
            DateTime? value,
            Type targetType,
            object? parameter,
            CultureInfo culture)
        {
            return ConversionResult<string>.SetValue(
                value.HasValue
                    ? string.Format(
                        Strings.Rewards_GifCard_ExpiresDate_Format_Text,
                        DateFormatter.FormatDate(
                            TimeZoneInfo.ConvertTimeBySystemTimeZoneId(value.Value, "US/Hawaii"),
                            "MM/dd/yyyy"))
                    : string.Empty);
        }
    }
}
