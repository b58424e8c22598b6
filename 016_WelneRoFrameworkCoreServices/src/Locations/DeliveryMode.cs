/*
 * A fixed set of shared DeliveryMode instances, each identified by a lowercase id. Json.NET builds
 * new instances through the private constructor, and the serialization constructor does the same
 * for binary formatters. Either way, equality by type and id makes the result equal to the
 * matching shared instance, though not the same reference.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using WelneRo.Framework.Domain.Base;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.Locations
{
    /// <summary>
    /// How an order reaches the guest. Members are told apart by their string identifier.
    /// </summary>
    [Serializable]
    public class DeliveryMode : Enumeration<string>
    {
        [JsonConstructor]
        private DeliveryMode(string id) : base(id)
        {
        }

        protected DeliveryMode(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        public static DeliveryMode Unspecified { get; } = new DeliveryMode("unspecified");
        public static DeliveryMode PickUpStation { get; } = new DeliveryMode("pickupstation");
        public static DeliveryMode PickUpWindow { get; } = new DeliveryMode("pickupwindow");
        public static DeliveryMode Curbside { get; } = new DeliveryMode("curbside");
        public static DeliveryMode Dispatch { get; } = new DeliveryMode("dispatch");
        public static DeliveryMode TableSide { get; } = new DeliveryMode("tableside");

        /// <summary>
        /// Matches identifiers ignoring case; anything else, null included, returns null.
        /// </summary>
        public static DeliveryMode GetFromDeliveryModeIdentifier(string deliveryModeIdentifier)
        {
            // For example, Curbside or CURBSIDE returns the shared Curbside instance. The array is
            // rebuilt on each call.
            return new[] { Unspecified, PickUpStation, PickUpWindow, Curbside, Dispatch, TableSide }
                .FirstOrDefault(mode => string.Equals(mode.Id, deliveryModeIdentifier, StringComparison.OrdinalIgnoreCase));
        }
    }
}
