/*
 * Marks inline messages as important by type: Warning is important and Info is not. Error, or any
 * other value, yields UnsetValue rather than a boolean. ScrollViewExtensions scrolls only to
 * inline message views whose IsImportant is true.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class InlineMessageTypeImportanceValueConverter : ValueConverter<InlineMessageType, bool>
    {
        protected override ConversionResult<bool> Convert(InlineMessageType value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isImportant;

            switch (value)
            {
                case InlineMessageType.Info:
                    isImportant = false;
                    break;
                case InlineMessageType.Warning:
                    isImportant = true;
                    break;
                default:
                    return ConversionResult<bool>.UnsetValue();
            }

            return ConversionResult<bool>.SetValue(isImportant);
        }
    }
}
