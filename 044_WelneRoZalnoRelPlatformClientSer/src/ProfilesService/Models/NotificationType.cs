using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PolyKey = Essential.Interfaces.Primitives.PolyKey;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
	/// <summary>
	/// List of the supported notification types.
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum NotificationType
	{
		/// <summary>
		/// A system notification
		/// </summary>
		[EnumMember(Value = "System")]
		System,

		/// <summary>
		/// Campaign or coupon usage
		/// </summary>
		[EnumMember(Value = "Campaign")]
		Campaign,

		/// <summary>
		/// it is news
		/// </summary>
		[EnumMember(Value = "News")]
		News,



	}

}
