/*
 * Order error that OrderException handlers also catch, shown to users as user-friendly.
 */
using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Order
{
    public class InvalidOrderTimeException : OrderException, IUserFriendlyException
    {
        /// <summary>
        /// The inner exception has no default, so every caller must pass an argument for it.
        /// </summary>
        public InvalidOrderTimeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
