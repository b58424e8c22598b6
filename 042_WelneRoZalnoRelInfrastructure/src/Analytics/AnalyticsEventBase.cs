/*
 * Keeps an event's parameters in a string-keyed dictionary that is created on first access, and
 * gives subclasses protected helpers to write and read them.
 */
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Infrastructure.Analytics
{
    public abstract class AnalyticsEventBase
    {
        private IDictionary<string, object> _params;

        public IDictionary<string, object> Params => _params ??= new Dictionary<string, object>();

        protected void SetParam(string key, object value)
        {
            Params[key] = value;
        }

        /// <summary>
        /// Returns null both when the key is missing and when the key is stored with a null value.
        /// </summary>
        protected object GetParam(string key)
        {
            object result = null;
            if (Params.TryGetValue(key, out var value))
            {
                result = value;
            }

            return result;
        }
    }
}
