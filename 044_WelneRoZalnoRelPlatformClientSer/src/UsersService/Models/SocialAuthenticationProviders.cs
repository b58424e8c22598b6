using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PolyKey = Essential.Interfaces.Primitives.PolyKey;

namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models
{
	/// <summary>
	/// List of the social authentication providers we support
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum SocialAuthenticationProviders
	{
		/// <summary>
		/// Facebook
		/// </summary>
		[EnumMember(Value = "Facebook")]
		Facebook,

		/// <summary>
		/// Apple
		/// </summary>
		[EnumMember(Value = "Apple")]
		Apple,
	}

}
