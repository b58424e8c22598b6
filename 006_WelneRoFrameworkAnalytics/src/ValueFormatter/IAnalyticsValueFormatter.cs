/*
 * Generic formatter that maps a value to a formatted value of the same type.
 */
namespace WelneRo.Framework.Analytics.ValueFormatter
{
    public interface IAnalyticsValueFormatter<T>
    {
        T Format(T source);
    }
}
