/*
 * Common base for both combo bundle exceptions, deriving from the domain exception and
 * implementing the user-friendly exception interface.
 */
using System;
using WelneRo.Framework.Core.Exceptions;

namespace WelneRo.Framework.Core.Services.ComboBundle
{
    public class ComboBundleException : DomainException, IUserFriendlyException
    {
        public ComboBundleException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
