/*
 * Keeps a string-keyed map of values for each instance. Putting a value replaces any existing
 * entry, reading a missing key yields the type's default, and removing a missing key does nothing.
 */
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Application.Services.ExecutionContext
{
    public class ExecutionContextService : IExecutionContextService
    {
        private Dictionary<string, object> Values { get; } = new Dictionary<string, object>();

        public void PutValue(string key, object value)
        {
            if (Values.ContainsKey(key))
            {
                Values.Remove(key);
            }

            Values.Add(key, value);
        }

        public TResult GetValue<TResult>(string key)
        {
            if (!Values.ContainsKey(key))
            {
                return default(TResult);
            }

            // The cast throws InvalidCastException when the stored value is not a TResult.
            return (TResult)Values[key];
        }
        public void RemoveValue(string key)
        {
            Values.Remove(key);
        }
    }
}
