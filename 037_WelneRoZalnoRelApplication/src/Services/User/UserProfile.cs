/*
 * Full user profile that adds contact details, birth date, account flags and message preferences
 * to the short profile's id and restrictions.
 */
namespace WelneRo.ZalnoRel.Application.Services.User
{
    public class UserProfile : UserShortProfile
    {
        private CustomDate _dateOfBirth;

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// When no date is set, the getter returns a new empty CustomDate without storing it, so
        /// changes made to that instance are lost.
        /// </summary>
        public CustomDate DateOfBirth { get { return _dateOfBirth ?? new CustomDate(); } set { _dateOfBirth = value; } }
        public bool AcceptTermsAndConditions { get; set; }
        public bool CanMigrate { get; set; }
        public bool EmailVerified { get; set; }
        public bool CanResetPassword { get; set; }
        public MessagePreferences MessagePreferences { get; set; }
    }
}
