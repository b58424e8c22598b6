/*
 * Keeps event parameters in a string-keyed dictionary that is created the first time Params is
 * read. SetParam overwrites any existing key. GetParam returns null for a missing key, so a caller
 * cannot tell a missing key from a stored null.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Application.Analytics
{
    public abstract class AnalyticsEventBase
    {
        private IDictionary<string, object> _params;
        
        public abstract AnalyticsEvent Clone();
        
        public IDictionary<string, object> Params =>
            _params ?? ( _params = new Dictionary<string, object>() );

        protected void SetParam( string key, object value )
        {
            Params[key] = value;
        }
        
        protected object GetParam( string key )
        {
            object result = null;
            if( Params.TryGetValue( key, out var param ) )
            {
                result = param;
            }

            return result;
        }
    }
}
