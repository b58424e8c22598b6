/*
 * A composite formatter that runs its inner formatters in list order, giving each one the result
 * of the previous one.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace WelneRo.Framework.Analytics.ValueFormatter
{
    public class DelegatingAnalyticsValueFormatter<T> : IAnalyticsValueFormatter<T>
    {
        private ReadOnlyCollection<IAnalyticsValueFormatter<T>> _innerFormatters;

        public DelegatingAnalyticsValueFormatter(IEnumerable<IAnalyticsValueFormatter<T>> formatters)
        {
            // The list is copied at construction, so later changes to the source do not affect it.
            // An empty list makes Format return its input unchanged.
            _innerFormatters = formatters.ToList().AsReadOnly();
        }

        public T Format(T source)
        {
            var result = source;
            foreach (var innerFormatter in _innerFormatters)
            {
                result = innerFormatter.Format(result);
            }

            return result;
        }
    }
}
