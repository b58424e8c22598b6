/*
 * A distinct AppExceptionBase subclass that catch blocks can single out; it holds only a message
 * and cause.
 */
using System;
using WelneRo.Framework.Core.Exceptions;

namespace WelneRo.Mitenex.Application.Domain.Exceptions
{
    public class NoContentResponseException : AppExceptionBase
    {
        public NoContentResponseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
