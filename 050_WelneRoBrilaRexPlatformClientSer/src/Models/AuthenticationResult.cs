/*
 * Holds the outcome of a sign-in as sent in JSON: an access token with its expiry, a refresh
 * token, a guest flag, the user's profile and a string-to-string information map. It implements
 * IAuthenticationResult by exposing these same properties, with the interface's User mapped onto
 * the concrete UserProfile.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    	public class AuthenticationResult : IAuthenticationResult
    	{
    		/// <summary>
    		/// Returns the concrete User as IUserProfile; it has no setter, so code working through
    		/// the interface can read the profile but not replace it.
    		/// </summary>
    		IUserProfile IAuthenticationResult.User => User;
    		///<summary>Platform model constructor.</summary>
    		public AuthenticationResult()
    		{
    		}
    		///<summary>Platform model constructor with all properties.</summary>
    		public AuthenticationResult(string token = default(string), DateTime tokenExpirationDate = default(DateTime), string refreshToken = default(string), bool isGuest = default(bool), UserProfile user = default(UserProfile), IDictionary<string, string> information = default(IDictionary<string, string>))
    		{
    			Token = token;
    			// When no expiry is passed, the default DateTime (DateTime.MinValue) is stored
    			// rather than null, since the property is not nullable.
    			TokenExpirationDate = tokenExpirationDate;
    			RefreshToken = refreshToken;
    			IsGuest = isGuest;
    			User = user;
    			Information = information;
    		}
    		[JsonProperty(PropertyName = "token")]
    		public string Token
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "tokenExpirationDate")]
    		public DateTime TokenExpirationDate
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "refreshToken")]
    		public string RefreshToken
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "isGuest")]
    		public bool IsGuest
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "user")]
    		public UserProfile User
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "information")]
    		public IDictionary<string, string> Information
    		{
    			get; set;
    		}
    	}
}
