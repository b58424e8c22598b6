/*
 * Holds three on/off notification flags for email, push and text messages, serialized by
 * Newtonsoft.Json under camelCase names and exposed through INotificationPreferences. Every flag
 * is false unless set, since each constructor parameter defaults to false.
 */
using Newtonsoft.Json;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    	public class NotificationPreferences : INotificationPreferences
    	{
    		///<summary>Platform model constructor.</summary>
    		public NotificationPreferences()
    		{
    		}
    		///<summary>Platform model constructor with all properties.</summary>
    		public NotificationPreferences(bool emailNotificationEnabled = default(bool), bool pushNotificationEnabled = default(bool), bool textMessageNotificationEnabled = default(bool))
    		{
    			EmailNotificationEnabled = emailNotificationEnabled;
    			PushNotificationEnabled = pushNotificationEnabled;
    			TextMessageNotificationEnabled = textMessageNotificationEnabled;
    		}
    		/// <summary>
    		/// The attribute fixes the wire name, so renaming the C# property leaves the JSON key
    		/// unchanged.
    		/// </summary>
    		[JsonProperty(PropertyName = "emailNotificationEnabled")]
    		public bool EmailNotificationEnabled
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "pushNotificationEnabled")]
    		public bool PushNotificationEnabled
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "textMessageNotificationEnabled")]
    		public bool TextMessageNotificationEnabled
    		{
    			get; set;
    		}
    	}
}
