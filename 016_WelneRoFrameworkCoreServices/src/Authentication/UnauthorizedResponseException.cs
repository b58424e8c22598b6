/*
 * Defines an unauthorized-response exception on AppExceptionBase, constructible from a message, a
 * cause, or both.
 */
using System;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Resources;

namespace WelneRo.Framework.Core.Services.Authentication
{
    public class UnauthorizedResponseException : AppExceptionBase
    {
        public UnauthorizedResponseException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// With only a cause, the shared unauthorized resource message is used.
        /// </summary>
        public UnauthorizedResponseException(Exception innerException) : base(Strings.Exception_Unauthorized, innerException)
        { 
        }

        /// <summary>
        /// Passes null as the inner exception.
        /// </summary>
        public UnauthorizedResponseException(string message) : base(message, null)
        {
        }
    }
}
