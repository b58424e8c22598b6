using System;
using WelneRo.Framework.Core.Exceptions;

namespace WelneRo.Framework.Core.Services.User
{
    /// <summary>
    /// Raised when the user's profile holds no referral code (or QR code value) to show.
    /// </summary>
    public class ReferralCodeNotFound : DomainException, IUserFriendlyException
    {
        public ReferralCodeNotFound(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
