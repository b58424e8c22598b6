/*
 * Domain exception for user profile code that carries a message and its inner cause, and is marked
 * IUserFriendlyException.
 */
using System;
using WelneRo.Framework.Core.Exceptions;

namespace WelneRo.Framework.Core.Services.User
{
    public class UserProfileException : DomainException, IUserFriendlyException
    {
        public UserProfileException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
