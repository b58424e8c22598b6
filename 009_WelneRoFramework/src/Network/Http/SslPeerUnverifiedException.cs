/*
 * An HTTP request exception whose message is the localized secure-connection error, read at
 * construction, so any preferred resource manager already installed applies.
 */
using System;
using System.Net.Http;
using FlexiMvvm.Exceptions;
using WelneRo.Framework.Localization;

namespace WelneRo.Framework.Network.Http
{
    public class SslPeerUnverifiedException : HttpRequestException, IUserFriendlyException
    {
        public SslPeerUnverifiedException(Exception innerException)
            : base(Strings.Network_UnableToEstablishSecureConnection_Error, innerException)
        {
        }
    }
}
