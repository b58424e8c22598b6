/*
 * Exception marked with IUserFriendlyException, whose parameterless form carries the localized
 * no-internet message.
 */
using System;
using FlexiMvvm.Exceptions;
using WelneRo.Framework.Localization;

namespace WelneRo.Framework.Connectivity;

public class ConnectivityException : Exception, IUserFriendlyException
{
    public ConnectivityException() : base(Strings.Connectivity_NoInternetConnection_Error)
    {
    }

    public ConnectivityException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
