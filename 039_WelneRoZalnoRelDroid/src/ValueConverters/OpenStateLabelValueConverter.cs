/*
 * Colors an open-state label. Text equal to the localized open string gets the open color over its
 * full length, and text equal to the closed string gets the closed color. Anything else stays
 * uncolored, including null, which is shown as empty text.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using AndroidX.Core.Content;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Common.Resources;
using ApplicationCustom = Android.App.Application;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    internal class OpenStateLabelValueConverter : ValueConverter<string, SpannableString>
    {
        protected override ConversionResult<SpannableString> Convert(
            string value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // No open state yet (null) shows as empty text.
            var openStateText = new SpannableString(value ?? string.Empty);
            // The comparison is exact and case-sensitive, so the label must match the resource
            // text verbatim.
            if (value == Strings.StoreShortInfo_Open_Text)
            {
                // Colors are resolved from the application context on each conversion.
                var colorSpan = new Color(
                    ContextCompat.GetColor(
                        ApplicationCustom.Context,
                        Resource.Color.state_label_open_text));

                // The span runs from 0 to the end of the text, for example 0 to 4 for a
                // four-letter label.
                openStateText.SetSpan(
                    new ForegroundColorSpan(colorSpan),
                    0,
                    value.Length,
                    default(SpanTypes));
            }
            else if (value == Strings.StoreShortInfo_Closed_Text)
            {
                var colorSpan = new Color(
                    ContextCompat.GetColor(
                        ApplicationCustom.Context,
                        Resource.Color.state_label_close_text));

                openStateText.SetSpan(
                    new ForegroundColorSpan(colorSpan),
                    0,
                    value.Length,
                    default(SpanTypes));
            }

            return ConversionResult<SpannableString>.SetValue(openStateText);
        }
    }
}
