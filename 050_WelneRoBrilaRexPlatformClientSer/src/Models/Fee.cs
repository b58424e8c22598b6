/*
 * Fee implements IFee as an amount with a description and a note, each bound to a camelCase JSON
 * name.
 */
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    	public class Fee : IFee
    	{
    		///<summary>Platform model constructor.</summary>
    		public Fee()
    		{
    		}
    		///<summary>Platform model constructor with all properties.</summary>
    		public Fee(double amount = default(double), string description = default(string), string note = default(string))
    		{
    			Amount = amount;
    			Description = description;
    			Note = note;
    		}
    		/// <summary>
    		/// Amount is a non-nullable double, so a payload without "amount" leaves it at 0 rather
    		/// than null.
    		/// </summary>
    		[JsonProperty(PropertyName = "amount")]
    		public double Amount
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "description")]
    		public string Description
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "note")]
    		public string Note
    		{
    			get; set;
    		}
    	}
}
