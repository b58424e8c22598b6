/*
 * Combines several exception mappers, asks each one in list order, and returns the result of the
 * first one that succeeds.
 */
using System;
using System.Collections.Generic;

namespace WelneRo.Framework.ApiClient
{
    public class CompositeApiExceptionMapper : IApiExceptionMapper
    {
        private readonly List<IApiExceptionMapper> _mappers = new List<IApiExceptionMapper>();

        public virtual bool TryMap(Exception sourceException, out Exception targetException)
        {
            if (sourceException == null)
            {
                throw new ArgumentNullException(nameof(sourceException));
            }

            // When no mapper matches, the out value is the source exception itself rather than
            // null, and the method returns false.
            targetException = sourceException;

            foreach (var mapper in _mappers)
            {
                if (mapper.TryMap(sourceException, out var result))
                {
                    targetException = result;
                    return true;
                }
            }

            return false;
        }
    }
}
