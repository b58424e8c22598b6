/*
 * Keeps a UserInfo's email, phone, first name and last name as ciphertext inside the wrapped
 * object, and returns them decrypted through async getters. Each setter encrypts non-blank input
 * with the IEncryptionService on a thread-pool task. Null or whitespace input stores an empty
 * string, and each getter returns an empty string for a blank stored value without decrypting it.
 * The other properties read and write the wrapped object directly. When built with isEncrypted
 * false, the four fields start out as plain text. SecureSessionInfo.InitializeAsync calls
 * InitializeAsync to encrypt them once before the getters are used.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.ZalnoRel.Infrastructure.Security;

namespace WelneRo.ZalnoRel.Application.Session
{
    public class SecureUserInfo : IUserInfo
    {
        private readonly IEncryptionService _encryptionService;

        /// <summary>
        /// Lets InitializeAsync encrypt the plain fields only once. A second pass would encrypt the
        /// existing ciphertext again.
        /// </summary>
        private bool _isEncrypted;

        internal SecureUserInfo(IEncryptionService encryptionService,
                                UserInfo userInfo,
                                bool isEncrypted)
        {
            Guard.NotNull(encryptionService, "encryptionService");
            Guard.NotNull(userInfo, "userInfo");

            _isEncrypted = isEncrypted;
            _encryptionService = encryptionService;
            UserInfo = userInfo;
        }

        /// <summary>
        /// The wrapped object whose Email, Phone, FirstName and LastName fields hold ciphertext
        /// once initialization has run.
        /// </summary>
        internal UserInfo UserInfo { get; private set; }

        public long Id
        {
            get => UserInfo.Id;
            set => UserInfo.Id = value;
        }

        public string AppleUserId
        {
            get => UserInfo.AppleUserId;
            set => UserInfo.AppleUserId = value;
        }

        public DateTime? DateOfBirth
        {
            get => UserInfo.DateOfBirth;
            set => UserInfo.DateOfBirth = value;
        }

        public bool? AcceptTermsAndConditions
        {
            get => UserInfo.AcceptTermsAndConditions;
            set => UserInfo.AcceptTermsAndConditions = value;
        }

        public bool CanMigrate
        {
            get => UserInfo.CanMigrate;
            set => UserInfo.CanMigrate = value;
        }

        /// <summary>
        /// Each step awaits the previous one, so the four fields are encrypted one after another. A
        /// failing encryption call stops the pass before the flag is set.
        /// </summary>
        internal async Task InitializeAsync()
        {
            if (!_isEncrypted)
            {
                // Passing the stored plain value back through its setter replaces it with
                // ciphertext. A blank value is normalized to an empty string.
                await SetEmailAsync(UserInfo.Email);
                await SetPhoneAsync(UserInfo.Phone);
                await SetLastNameAsync(UserInfo.LastName);
                await SetFirstNameAsync(UserInfo.FirstName);

                _isEncrypted = true;
            }
        }

        public async Task<string> GetEmailAsync()
        {
            // The task is started with Task.Run, and ConfigureAwait(false) resumes without the
            // caller's synchronization context.
            return await Task.Run(async () =>
            {
                var email = string.Empty;
                // A blank stored email is never decrypted, and the result stays an empty string.
                if (!string.IsNullOrWhiteSpace(UserInfo.Email))
                {
                    email = await _encryptionService.DecryptAsync(UserInfo.Email);
                }

                return email;
            }).ConfigureAwait(false);
        }

        public async Task SetEmailAsync(string email)
        {
            await Task.Run(async () =>
            {
                // Whitespace-only input such as "   " stores an empty string, not encrypted
                // whitespace, so a later GetEmailAsync returns "".
                if (!string.IsNullOrWhiteSpace(email))
                {
                    UserInfo.Email = await _encryptionService.EncryptAsync(email);
                }
                else
                {
                    UserInfo.Email = string.Empty;
                }
            }).ConfigureAwait(false);
        }

        public async Task<string> GetFirstNameAsync()
        {
            return await Task.Run(async () =>
            {
                var firstName = string.Empty;

                // An empty or whitespace stored value means no first name was set, so DecryptAsync
                // is skipped.
                if (!string.IsNullOrWhiteSpace(UserInfo.FirstName))
                {
                    firstName = await _encryptionService.DecryptAsync(UserInfo.FirstName);
                }

                return firstName;
            }).ConfigureAwait(false);
        }

        public async Task SetFirstNameAsync(string firstName)
        {
            await Task.Run(async () =>
            {
                // Null, empty and whitespace names all collapse to an empty string.
                if (!string.IsNullOrWhiteSpace(firstName))
                {
                    UserInfo.FirstName = await _encryptionService.EncryptAsync(firstName);
                }
                else
                {
                    UserInfo.FirstName = string.Empty;
                }
            }).ConfigureAwait(false);
        }

        public async Task<string> GetLastNameAsync()
        {
            return await Task.Run(async () =>
            {
                var lastName = string.Empty;

                // The same blank check as the other getters applies, so an unset last name returns
                // "" rather than failing in decryption.
                if (!string.IsNullOrWhiteSpace(UserInfo.LastName))
                {
                    lastName = await _encryptionService.DecryptAsync(UserInfo.LastName);
                }

                return lastName;
            }).ConfigureAwait(false);
        }

        public async Task SetLastNameAsync(string lastName)
        {
            await Task.Run(async () =>
            {
                // Only non-blank input reaches EncryptAsync, which matches the getter's check.
                if (!string.IsNullOrWhiteSpace(lastName))
                {
                    UserInfo.LastName = await _encryptionService.EncryptAsync(lastName);
                }
                else
                {
                    UserInfo.LastName = string.Empty;
                }
            }).ConfigureAwait(false);
        }

        public async Task<string> GetPhoneAsync()
        {
            return await Task.Run(async () =>
            {
                var phone = string.Empty;
                // A blank stored phone returns an empty string without decrypting.
                if (!string.IsNullOrWhiteSpace(UserInfo.Phone))
                {
                    phone = await _encryptionService.DecryptAsync(UserInfo.Phone);
                }

                return phone;
            }).ConfigureAwait(false);
        }

        public async Task SetPhoneAsync(string phone)
        {
            await Task.Run(async () =>
            {
                // Null or whitespace phone input stores an empty string, so clearing a phone and
                // never setting one read back the same way.
                if (!string.IsNullOrWhiteSpace(phone))
                {
                    UserInfo.Phone = await _encryptionService.EncryptAsync(phone);
                }
                else
                {
                    UserInfo.Phone = string.Empty;
                }
            }).ConfigureAwait(false);
        }
    }
}
