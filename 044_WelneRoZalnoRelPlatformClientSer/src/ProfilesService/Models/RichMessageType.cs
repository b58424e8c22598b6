using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PolyKey = Essential.Interfaces.Primitives.PolyKey;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
	/// <summary>
	/// List of the supported Rich Message types which call be created
	/// within the system.
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum RichMessageType
	{
		/// <summary>
		/// Used when sending a Rich Message to a specific User within the member network.
		/// </summary>
		[EnumMember(Value = "UserSpecific")]
		UserSpecific,

		/// <summary>
		/// Used when a Rich Message is to be sent to all Users within the business network.
		/// </summary>
		[EnumMember(Value = "BusinessWide")]
		BusinessWide,
	}

}
