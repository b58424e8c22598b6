/*
 * Holds a street address and an optional coordinate, serialized to JSON under camel-case names,
 * and exposes them through IAddressInfo. The interface's Coordinate view reads and writes the same
 * AddressCoordinate property, so both names always show one stored value.
 */
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    	public class AddressInfo : IAddressInfo
    	{
    		public ICoordinate Coordinate
    		{
    			get { return AddressCoordinate; }
    			// Converts the incoming ICoordinate to the platform Coordinate before storing it,
    			// because AddressCoordinate is typed as the concrete class that is serialized.
    			set { AddressCoordinate = value.ToPlatform<Coordinate>(); }
    		}
    		///<summary>Platform model constructor.</summary>
    		public AddressInfo()
    		{
    		}
    		///<summary>Platform model constructor with all properties.</summary>
    		public AddressInfo(string street = default(string), string city = default(string), string zipCode = default(string), Coordinate addressCoordinate = default(Coordinate))
    		{
    			Street = street;
    			City = city;
    			ZipCode = zipCode;
    			AddressCoordinate = addressCoordinate;
    		}
    		[JsonProperty(PropertyName = "street")]
    		public string Street
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "city")]
    		public string City
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "zipCode")]
    		public string ZipCode
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "addressCoordinate")]
    		public Coordinate AddressCoordinate
    		{
    			get; set;
    		}
    	}
}
