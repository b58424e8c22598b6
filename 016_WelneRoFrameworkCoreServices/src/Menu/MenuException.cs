/*
 * Menu failure exception whose only constructor hands message and inner exception to the base.
 */
using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Menu
{
    public class MenuException : AppExceptionBase
    {
        public MenuException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
