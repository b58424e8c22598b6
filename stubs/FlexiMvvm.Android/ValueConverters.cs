// Stand-in for FlexiMvvm's Android part (FlexiMvvm.ValueConverters): converters of source values to view
// visibility, and the boolean inversion, written from the project's calls.
using System;
using System.Globalization;
using Android.Views;

namespace FlexiMvvm.ValueConverters
{
    /// <summary>What counts as "on" for the visibility converters: true, a non-empty string, any other non-null value.</summary>
    internal static class Truth
    {
        public static bool Of(object value) => value switch
        {
            null => false,
            bool flag => flag,
            string text => !string.IsNullOrEmpty(text),
            _ => true
        };
    }

    /// <summary>Visible when the source is "on", gone otherwise.</summary>
    public class VisibleGoneValueConverter : ValueConverter<object, ViewStates>
    {
        protected override ConversionResult<ViewStates> Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => ConversionResult<ViewStates>.SetValue(Truth.Of(value) ? ViewStates.Visible : ViewStates.Gone);
    }

    /// <summary>Gone when the source is "on", visible otherwise.</summary>
    public class InvertedVisibleGoneValueConverter : ValueConverter<object, ViewStates>
    {
        protected override ConversionResult<ViewStates> Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => ConversionResult<ViewStates>.SetValue(Truth.Of(value) ? ViewStates.Gone : ViewStates.Visible);
    }

    /// <summary>Visible when the source is "on", invisible otherwise.</summary>
    public class VisibleInvisibleValueConverter : ValueConverter<object, ViewStates>
    {
        protected override ConversionResult<ViewStates> Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => ConversionResult<ViewStates>.SetValue(Truth.Of(value) ? ViewStates.Visible : ViewStates.Invisible);
    }

    /// <summary>Invisible when the source is "on", visible otherwise.</summary>
    public class InvertedVisibleInvisibleValueConverter : ValueConverter<object, ViewStates>
    {
        protected override ConversionResult<ViewStates> Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => ConversionResult<ViewStates>.SetValue(Truth.Of(value) ? ViewStates.Invisible : ViewStates.Visible);
    }

    /// <summary>Negates a boolean, both ways.</summary>
    public class InvertValueConverter : ValueConverter<bool, bool>
    {
        protected override ConversionResult<bool> Convert(bool value, Type targetType, object parameter, CultureInfo culture)
            => ConversionResult<bool>.SetValue(!value);

        protected override ConversionResult<bool> ConvertBack(bool value, Type targetType, object parameter, CultureInfo culture)
            => ConversionResult<bool>.SetValue(!value);
    }
}
