/*
 * Picks the background color resource for an inline message by its type. The result is a resource
 * id, not a color value, so whatever consumes it must resolve the id. Any type other than Info,
 * Warning or Error yields UnsetValue instead of a color.
 */
using System;
using System.Globalization;
using Android.Graphics;
using AndroidX.Core.Content;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class InlineMessageTypeColorValueConverter : ValueConverter<InlineMessageType, int>
    {
        protected override ConversionResult<int> Convert(InlineMessageType value, Type targetType, object parameter, CultureInfo culture)
        {
            int inlineMessageColorResourceId;

            switch (value)
            {
                case InlineMessageType.Info:
                    inlineMessageColorResourceId = Resource.Color.inline_message_information_background;
                    break;
                case InlineMessageType.Warning:
                    inlineMessageColorResourceId = Resource.Color.inline_message_warning_background;
                    break;
                case InlineMessageType.Error:
                    inlineMessageColorResourceId = Resource.Color.inline_message_error_background;
                    break;
                // Any other or undefined value lands here rather than getting a fallback color.
                default:
                    return ConversionResult<int>.UnsetValue();
            }

            return ConversionResult<int>.SetValue(inlineMessageColorResourceId);
        }
    }
}
