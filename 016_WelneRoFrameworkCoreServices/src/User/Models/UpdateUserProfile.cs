using WelneRo.Framework.User;
using WelneRo.Framework.User.Profile;
using System;

namespace WelneRo.Framework.Core.Services.User.Models
{
    /// <summary>
    /// Outgoing profile edit model; unlike UserProfile it carries DateOfBirth as a nullable
    /// DateTime rather than CustomDate, and its preferences may be null.
    /// </summary>
    public class UpdateUserProfile : UserShortProfile
    {
        /// <summary>
        /// <see cref="UserProfile.LastName"/>
        /// </summary>
        public string? LastName { get; set; }

        /// <summary>
        /// <see cref="UserProfile.Phone"/>
        /// </summary>
        public string? Phone { get; set; }

        /// <summary>
        /// <see cref="UserProfile.Email"/>
        /// </summary>
        public string? Email { get; set; }

        /// <summary>
        /// <see cref="UserProfile.DateOfBirth"/>
        /// </summary>
        public DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// <see cref="UserProfile.AcceptTermsAndConditions"/>
        /// </summary>
        public bool AcceptTermsAndConditions { get; set; }

        /// <summary>
        /// <see cref="UserProfile.CanMigrate"/>
        /// </summary>
        public bool CanMigrate { get; set; }

        /// <summary>
        /// <see cref="UserProfile.EmailVerified"/>
        /// </summary>
        public bool EmailVerified { get; set; }

        /// <summary>
        /// <see cref="UserProfile.CanResetPassword"/>
        /// </summary>
        public bool CanResetPassword { get; set; }

        /// <summary>
        /// <see cref="UserProfile.NotificationPreferences"/>
        /// </summary>
        public NotificationPreferences? NotificationPreferences { get; set; }
    }
}
