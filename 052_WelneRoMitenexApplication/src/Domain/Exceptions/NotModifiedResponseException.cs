/*
 * Shaped like the other exceptions here: a separately catchable type built from a message and
 * inner exception.
 */
using System;
using WelneRo.Framework.Core.Exceptions;

namespace WelneRo.Mitenex.Application.Domain.Exceptions
{
    public class NotModifiedResponseException : AppExceptionBase
    {
        public NotModifiedResponseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

}
