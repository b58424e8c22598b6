/*
 * Holds a date as three separate nullable parts, so a date can be sent with some parts missing,
 * for example a day and month with no year; each part maps to its own JSON field.
 */
using Newtonsoft.Json;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    	public class CustomDate : ICustomDate
    	{
    		///<summary>Platform model constructor.</summary>
    		public CustomDate()
    		{
    		}
    		///<summary>Platform model constructor with all properties.</summary>
    		public CustomDate(int? day = default(int?), int? month = default(int?), int? year = default(int?))
    		{
    			// Values are stored as given, with no range check, so a month of 13 is kept.
    			Day = day;
    			Month = month;
    			Year = year;
    		}
    		[JsonProperty(PropertyName = "day")]
    		public int? Day
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "month")]
    		public int? Month
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "year")]
    		public int? Year
    		{
    			get; set;
    		}
    	}
}
