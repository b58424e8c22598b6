using Newtonsoft.Json;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    	/// <summary>
    	/// Profile returned with sign-in; nested objects are concrete types so JSON can construct them.
    	/// </summary>
    	public class UserProfile : IUserProfile
    	{
    		/// <summary>
    		/// The explicit interface members return the same nested instances, not copies. A null
    		/// passes through as null.
    		/// </summary>
    		ICustomDate IUserProfile.DateOfBirth => DateOfBirth;
    		INotificationPreferences IUserProfile.NotificationPreferences => NotificationPreferences;
    		IReferral IUserProfile.Referral => Referral;
    		///<summary>Platform model constructor.</summary>
    		public UserProfile()
    		{
    		}
    		///<summary>Platform model constructor with all properties.</summary>
    		public UserProfile(long id = default(long), string appleUserId = default(string), string email = default(string), string firstName = default(string), string lastName = default(string), string phone = default(string), CustomDate dateOfBirth = default(CustomDate), string userAsQrCode = default(string), bool acceptTermsAndConditions = default(bool), bool canMigrate = default(bool), bool emailVerified = default(bool), bool canResetPassword = default(bool), NotificationPreferences notificationPreferences = default(NotificationPreferences), Referral referral = default(Referral), LoyaltyBalance loyaltyBalance = default(LoyaltyBalance))
    		{
    			Id = id;
    			AppleUserId = appleUserId;
    			Email = email;
    			FirstName = firstName;
    			LastName = lastName;
    			Phone = phone;
    			DateOfBirth = dateOfBirth;
    			UserAsQrCode = userAsQrCode;
    			AcceptTermsAndConditions = acceptTermsAndConditions;
    			CanMigrate = canMigrate;
    			EmailVerified = emailVerified;
    			CanResetPassword = canResetPassword;
    			NotificationPreferences = notificationPreferences;
    			Referral = referral;
    			LoyaltyBalance = loyaltyBalance;
    		}
    		/// <summary>
    		/// Becomes 0 when "id" is missing.
    		/// </summary>
    		[JsonProperty(PropertyName = "id")]
    		public long Id
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "appleUserId")]
    		public string AppleUserId
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "email")]
    		public string Email
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "firstName")]
    		public string FirstName
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "lastName")]
    		public string LastName
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "phone")]
    		public string Phone
    		{
    			get; set;
    		}
    		/// <summary>
    		/// Null when the service sends no date of birth; when it is present, its parts can still be
    		/// null.
    		/// </summary>
    		[JsonProperty(PropertyName = "dateOfBirth")]
    		public CustomDate DateOfBirth
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "userAsQrCode")]
    		public string UserAsQrCode
    		{
    			get; set;
    		}
    		/// <summary>
    		/// Bools here default to false when absent from the JSON.
    		/// </summary>
    		[JsonProperty(PropertyName = "acceptTermsAndConditions")]
    		public bool AcceptTermsAndConditions
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "canMigrate")]
    		public bool CanMigrate
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "emailVerified")]
    		public bool EmailVerified
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "canResetPassword")]
    		public bool CanResetPassword
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "notificationPreferences")]
    		public NotificationPreferences NotificationPreferences
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "referral")]
    		public Referral Referral
    		{
    			get; set;
    		}
    		/// <summary>
    		/// The concrete loyalty balance as sent by the service. It is not exposed through the
    		/// explicit IUserProfile members above.
    		/// </summary>
    		[JsonProperty(PropertyName = "loyaltyBalance")]
    		public LoyaltyBalance LoyaltyBalance
    		{
    			get; set;
    		}
    	}
}
