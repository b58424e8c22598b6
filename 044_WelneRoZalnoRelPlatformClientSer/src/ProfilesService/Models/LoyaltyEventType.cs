using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PolyKey = Essential.Interfaces.Primitives.PolyKey;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
	/// <summary>
	/// List of the supported loyalty event types.
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum LoyaltyEventType
	{
		/// <summary>
		/// A regualar checkin event
		/// </summary>
		[EnumMember(Value = "Checkin")]
		Checkin,

		/// <summary>
		/// one reward earned
		/// </summary>
		[EnumMember(Value = "Reward")]
		Reward,
		/// <summary>
		/// reward used
		/// </summary>
		[EnumMember(Value = "RewardCredit")]
		RewardCredit,
		
		/// <summary>
		/// Redemption with points
		/// </summary>
		[EnumMember(Value = "Redemption")]
		Redemption,
	}

}
