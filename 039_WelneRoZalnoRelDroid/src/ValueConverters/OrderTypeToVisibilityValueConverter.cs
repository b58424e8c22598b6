/*
 * Shows a view only when the binding parameter is a HandoffMode equal to the bound value. For
 * example, parameter Dispatch with value Dispatch gives Visible, while a null or non-HandoffMode
 * parameter always gives Gone.
 */
using System;
using System.Globalization;
using Android.Views;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Ordering;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    internal class OrderTypeToVisibilityValueConverter : ValueConverter<HandoffMode, ViewStates>
    {
        protected override ConversionResult<ViewStates> Convert(HandoffMode value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is HandoffMode handoffMode && handoffMode == value)
            {
                return ConversionResult<ViewStates>.SetValue(ViewStates.Visible);
            }

            return ConversionResult<ViewStates>.SetValue(ViewStates.Gone);
        }
    }
}
