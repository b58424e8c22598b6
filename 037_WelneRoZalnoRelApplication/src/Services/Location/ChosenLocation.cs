/*
 * Serializable pair of a restaurant id and name; the parameterless constructor leaves the id at
 * zero and the name null.
 */
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Application.Services.Location
{
    [DataContract]
    public class ChosenLocation
    {
        public ChosenLocation()
        {
        }

        public ChosenLocation(long restaurantId, string restaurantName)
        {
            RestaurantId = restaurantId;
            RestaurantName = restaurantName;
        }

        [DataMember]
        public long RestaurantId { get; set; }

        [DataMember]
        public string RestaurantName { get; set; }
    }
}
