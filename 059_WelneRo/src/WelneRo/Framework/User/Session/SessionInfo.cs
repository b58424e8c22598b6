using System;
using System.Collections.Generic;

namespace WelneRo.Framework.User.Session
{
    /// <summary>
    /// The stored result of a sign-in: tokens, guest flag, user and the extra key/value
    /// information the platform returned with it.
    /// </summary>
    public class SessionInfo
    {
        public string AuthToken { get; set; }

        public string RefreshToken { get; set; }

        public DateTime? TokenExpirationDate { get; set; }

        public bool IsGuest { get; set; }

        public SessionUser User { get; set; }

        public IDictionary<string, string> Information { get; set; }
    }
}
