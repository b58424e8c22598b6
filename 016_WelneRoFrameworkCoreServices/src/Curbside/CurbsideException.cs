/*
 * Defines an exception for curbside errors that is a DomainException and also implements
 * IUserFriendlyException.
 */
using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Curbside
{
    public class CurbsideException : DomainException, IUserFriendlyException
    {
        /// <summary>
        /// The optional inner exception defaults to null; both arguments pass unchanged to the base
        /// constructor.
        /// </summary>
        public CurbsideException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
