using WelneRo.Framework.User;
using WelneRo.Framework.User.Profile;

namespace WelneRo.Framework.Core.Services.User.Models
{
    /// <summary>
    /// Full customer profile returned by the user service; it extends the short profile that is
    /// cached.
    /// </summary>
    public class UserProfile : UserShortProfile
    {
        /// <summary>
        /// Customer's last name
        /// </summary>
        public string? LastName { get; set; }

        /// <summary>
        /// Customer's mobile number, used for text message order notifications to customers
        /// </summary>
        public string? Phone { get; set; }

        /// <summary>
        /// Customer's email address
        /// </summary>
        public string? Email { get; set; }

        /// <summary>
        /// Customer's date of birth
        /// </summary>
        public CustomDate DateOfBirth { get; set; }

        /// <summary>
        /// Indicates if the user has accepted the terms and conditions
        /// </summary>
        public bool AcceptTermsAndConditions { get; set; }

        /// <summary>
        /// Indicates if customer account can be migrated.
        /// </summary>
        public bool CanMigrate { get; set; }

        /// <summary>
        /// Indicates if customer has verified their email.
        /// </summary>
        public bool EmailVerified { get; set; }

        /// <summary>
        /// Indicates if the user can reset his password.
        /// This is for external IDP login.
        /// </summary>
        public bool CanResetPassword { get; set; }

        /// <summary>
        /// User's notification preferences. These determine how the user gets notified about order updates.
        /// </summary>
        public NotificationPreferences NotificationPreferences { get; set; }
    }
}
