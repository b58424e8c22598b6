/*
 * Application exception subtype that can be created only with a message and an inner exception.
 */
using System;
using WelneRo.Framework.Core.Exceptions;

namespace WelneRo.Framework.Core.Services.Locations
{
    public class FavoriteLocationException : AppExceptionBase
    {
        /// <summary>
        /// Both arguments go unchanged to the AppExceptionBase constructor.
        /// </summary>
        public FavoriteLocationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
