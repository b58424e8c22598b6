// Stand-in for FlexiMvvm (FlexiMvvm.ValueConverters), written from the project's calls.
using System;
using System.Globalization;

namespace FlexiMvvm.ValueConverters
{
    /// <summary>
    /// The outcome of a conversion: either a value, or "unset" (the target keeps what it has).
    /// </summary>
    public readonly struct ConversionResult<T>
    {
        private ConversionResult(T value, bool isValueSet)
        {
            Value = value;
            IsValueSet = isValueSet;
        }

        public T Value { get; }

        public bool IsValueSet { get; }

        public static ConversionResult<T> SetValue(T value) => new ConversionResult<T>(value, true);

        public static ConversionResult<T> UnsetValue() => new ConversionResult<T>(default, false);
    }

    public interface IValueConverter
    {
        ConversionResult<object> Convert(object value, Type targetType, object parameter, CultureInfo culture);

        ConversionResult<object> ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    /// <summary>
    /// Converts <typeparamref name="TSource"/> (view model side) to <typeparamref name="TTarget"/> (view side)
    /// and back. A direction that the subclass does not override leaves the value unset.
    /// </summary>
    public abstract class ValueConverter<TSource, TTarget> : IValueConverter
    {
        protected virtual ConversionResult<TTarget> Convert(TSource value, Type targetType, object parameter, CultureInfo culture)
            => ConversionResult<TTarget>.UnsetValue();

        protected virtual ConversionResult<TSource> ConvertBack(TTarget value, Type targetType, object parameter, CultureInfo culture)
            => ConversionResult<TSource>.UnsetValue();

        ConversionResult<object> IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = Convert(Cast<TSource>(value), targetType ?? typeof(TTarget), parameter, culture ?? CultureInfo.CurrentCulture);
            return result.IsValueSet ? ConversionResult<object>.SetValue(result.Value) : ConversionResult<object>.UnsetValue();
        }

        ConversionResult<object> IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = ConvertBack(Cast<TTarget>(value), targetType ?? typeof(TSource), parameter, culture ?? CultureInfo.CurrentCulture);
            return result.IsValueSet ? ConversionResult<object>.SetValue(result.Value) : ConversionResult<object>.UnsetValue();
        }

        private static T Cast<T>(object value) => value == null ? default : (T)value;
    }
}
