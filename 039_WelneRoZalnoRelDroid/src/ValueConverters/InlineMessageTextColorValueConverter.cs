/*
 * Picks the text color for an inline message from its type. The color resource is resolved through
 * the View passed as the converter parameter, and the result stays unset when no View is given.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Android.Views;
using FlexiMvvm;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class InlineMessageTextColorValueConverter : ValueConverter<InlineMessageType, Color>
    {
        protected override ConversionResult<Color> Convert(
            InlineMessageType value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            ConversionResult<Color> result = ConversionResult<Color>.UnsetValue();

            // The View supplies the Resources and the theme needed to resolve the color. With any
            // other parameter the initial UnsetValue is returned.
            if (parameter is View view)
            {
                // Only Error is red; every other message type falls back to blue.
                var colorId = value is InlineMessageType.Error
                    ? Resource.Color.pridetecRed
                    : Resource.Color.pridetecBlue;

                // The color is resolved against the view's context theme, or with a null theme
                // when the view has no context.
                var color = view.Resources.NotNull().GetColor(colorId, view.Context?.Theme);
                result = ConversionResult<Color>.SetValue(color);
            }

            return result;
        }
    }
}
