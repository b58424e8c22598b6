/*
 * Defines an exception type over AppExceptionBase that carries only a message and the causing
 * exception.
 */
using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Mitenex.Application.Domain.Exceptions
{
    public class ApiException : AppExceptionBase
    {
        public ApiException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
