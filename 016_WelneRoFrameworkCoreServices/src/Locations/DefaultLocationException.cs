/*
 * Exception type deriving from AppExceptionBase; its only constructor passes a message and inner
 * exception to the base.
 */
using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Locations
{
    public class DefaultLocationException : AppExceptionBase
    {
        public DefaultLocationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
