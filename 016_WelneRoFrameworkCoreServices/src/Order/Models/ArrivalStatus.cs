/*
 * Models an order's arrival state as one of four fixed instances, each pairing a numeric id with a
 * name. The private constructor means outside code gets values only from these static properties
 * or from JSON.
 */
using WelneRo.Framework.Domain.Base;

using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    [JsonObject]
    public class ArrivalStatus : Enumeration
    {
        private const string UnknownId = "Unknown";
        private const string OrderPlacedId = "Order Placed";
        private const string ArrivedId = "Arrived";
        private const string PickedUpId = "PickedUp";


        /// <summary>
        /// Lets Newtonsoft.Json call the private constructor during deserialization, which builds a
        /// new object from id and name instead of returning one of the static instances.
        /// </summary>
        [JsonConstructor]
        private ArrivalStatus(int id, string name) : base(id, name) { }


        public static ArrivalStatus Unknown { get; } = new ArrivalStatus(1, UnknownId);

        public static ArrivalStatus OrderPlaced { get; } = new ArrivalStatus(2, OrderPlacedId);

        public static ArrivalStatus Arrived { get; } = new ArrivalStatus(3, ArrivedId);

        public static ArrivalStatus PickedUp { get; } = new ArrivalStatus(4, PickedUpId);
    }
}
