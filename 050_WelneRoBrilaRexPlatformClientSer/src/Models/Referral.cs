/*
 * Carries a referral code and its URL, read from and written to JSON as "code" and "url", and
 * exposed through IReferral.
 */
using Newtonsoft.Json;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    	public class Referral : IReferral
    	{
    		///<summary>Platform model constructor.</summary>
    		public Referral()
    		{
    		}
    		///<summary>Platform model constructor with all properties.</summary>
    		public Referral(string code = default(string), string url = default(string))
    		{
    			// Both values are kept as given, null included.
    			Code = code;
    			Url = url;
    		}
    		[JsonProperty(PropertyName = "code")]
    		public string Code
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "url")]
    		public string Url
    		{
    			get; set;
    		}
    	}
}
