/*
 * Carries two push notification tokens as optional strings, mapped to the JSON fields apnToken and
 * gcmToken.
 */
using Newtonsoft.Json;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    	public class PushNotificationTokens : IPushNotificationTokens
    	{
    		///<summary>Platform model constructor.</summary>
    		public PushNotificationTokens()
    		{
    		}
    		///<summary>Platform model constructor with all properties.</summary>
    		public PushNotificationTokens(string apnToken = default(string), string gcmToken = default(string))
    		{
    			// Both default to null, so a client that has only one token can leave the other
    			// unset; nothing here checks that either one is present.
    			ApnToken = apnToken;
    			GcmToken = gcmToken;
    		}
    		[JsonProperty(PropertyName = "apnToken")]
    		public string ApnToken
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "gcmToken")]
    		public string GcmToken
    		{
    			get; set;
    		}
    	}
}
