using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PolyKey = Essential.Interfaces.Primitives.PolyKey;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
	/// <summary>
	/// List of the supported ways a notification can be read.
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum NotificationReadEventType
	{
		/// <summary>
		/// read in app
		/// </summary>
		[EnumMember(Value = "ReadThroughApp")]
		ReadThroughApp,
		/// <summary>
		/// App opened via push
		/// </summary>
		[EnumMember(Value = "AppOpenViaPush")]
		AppOpenViaPush,
	}

}
