/*
 * Carries one message string for an arrival notification, serialized to JSON as "message" and
 * exposed through IArrivalNotification; Message stays null unless the constructor is given a
 * value.
 */
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    	public class ArrivalNotification : IArrivalNotification
    	{
    		///<summary>Platform model constructor.</summary>
    		public ArrivalNotification()
    		{
    		}
    		///<summary>Platform model constructor with all properties.</summary>
    		public ArrivalNotification(string message = default(string))
    		{
    			Message = message;
    		}
    		[JsonProperty(PropertyName = "message")]
    		public string Message
    		{
    			get; set;
    		}
    	}
}
