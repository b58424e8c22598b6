/*
 * Maps an inline message type to its icon drawable id. Only Warning has an icon; every other type,
 * Info and Error included, yields UnsetValue.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class InlineMessageTypeImageValueConverter : ValueConverter<InlineMessageType, int>
    {
        protected override ConversionResult<int> Convert(InlineMessageType value, Type targetType, object parameter, CultureInfo culture)
        {
            int resourceId;

            switch (value)
            {
                case InlineMessageType.Warning:
                    resourceId = Resource.Drawable.icon_alert;
                    break;
                // There is no fallback icon, so consumers must handle the unset result.
                default:
                    return ConversionResult<int>.UnsetValue();
            }

            return ConversionResult<int>.SetValue(resourceId);
        }
    }
}
