/*
 * Searches an exception and its chain of inner exceptions for the first one that is of type T, and
 * returns it through the out parameter.
 */
using System;

namespace WelneRo.Framework
{
    public static class ExceptionExtensions
    {
        public static bool TryGetSelfOrInnerOfType<T>(this Exception exception, out T expectedException)
            where T : Exception
        {
            if (exception == null) throw new ArgumentNullException(nameof(exception));

            expectedException = null;

            var exceptionToBeChecked = exception;
            do
            {
                if (exceptionToBeChecked is T targetException)
                {
                    expectedException = targetException;
                    break;
                }

                // Only InnerException is followed, so for an AggregateException just its first
                // inner exception is searched.
                exceptionToBeChecked = exceptionToBeChecked.InnerException;
            } while (exceptionToBeChecked != null);

            return expectedException != null;
        }
    }
}
