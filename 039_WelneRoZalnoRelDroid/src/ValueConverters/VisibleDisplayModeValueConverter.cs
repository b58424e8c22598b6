/*
 * Sets a view's visibility from the store details display mode: hidden in Info mode and shown in
 * Selection mode.
 */
using System;
using System.Globalization;
using Android.Views;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    /// <summary>
    /// Only Convert is provided, so the mapping runs one way, from mode to visibility.
    /// </summary>
    public class VisibleDisplayModeValueConverter : ValueConverter<StoreDetailsDisplayMode, ViewStates>
    {
        protected override ConversionResult<ViewStates> Convert(
            StoreDetailsDisplayMode value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Info gives Invisible, so the layout space is kept. Other modes leave the
            // visibility unchanged.
            switch (value)
            {
                case StoreDetailsDisplayMode.Info:
                    return ConversionResult<ViewStates>.SetValue(ViewStates.Invisible);
                
                // Selection is the only mode that sets Visible explicitly, so it shows the view
                // again after Info has hidden it.
                case StoreDetailsDisplayMode.Selection:
                    return ConversionResult<ViewStates>.SetValue(ViewStates.Visible);

                default:
                    return ConversionResult<ViewStates>.UnsetValue();
            }
        }
    }
}
