/*
 * Holds a device's push token for one of two messaging services as an immutable value with JSON
 * mapping and value equality. Each factory method sets one token and passes an empty string for
 * the other. Json.NET rebuilds instances through the private constructor.
 */
using System;
using FlexiMvvm;
using Newtonsoft.Json;

namespace WelneRo.Framework.PushNotifications {
    [JsonObject]
    public sealed class PushNotificationToken : IEquatable<PushNotificationToken> {
        [JsonConstructor]
        private PushNotificationToken(string apnToken, string gcmToken) {
            ApplePushNotificationToken = apnToken.SelfOrEmpty();
            FirebaseCloudMessagingToken = gcmToken.SelfOrEmpty();
        }

        /// <summary>
        /// The serialized keys come from these attribute names, not from the property names.
        /// </summary>
        [JsonProperty("ApnToken")]
        public string ApplePushNotificationToken { get; }

        [JsonProperty("GcmToken")]
        public string FirebaseCloudMessagingToken { get; }

        public static bool operator ==(PushNotificationToken left, PushNotificationToken right) {
            // The static object.Equals returns true when both sides are null and false when only
            // one is. Otherwise it calls the override below.
            return Equals(left, right);
        }

        public static bool operator !=(PushNotificationToken left, PushNotificationToken right) {
            return !Equals(left, right);
        }

        /// <summary>
        /// Only null is rejected. An empty string is accepted and gives a token whose fields are
        /// both empty.
        /// </summary>
        public static PushNotificationToken FromApplePushNotificationToken(string token) {
            if (token == null) {
                throw new ArgumentNullException(nameof(token));
            }

            return new PushNotificationToken(token, string.Empty);
        }

        public static PushNotificationToken FromFirebaseCloudMessagingToken(string token) {
            if (token == null) {
                throw new ArgumentNullException(nameof(token));
            }

            return new PushNotificationToken(string.Empty, token);
        }

        public bool Equals(PushNotificationToken other) {
            if (other is null) {
                return false;
            }

            if (ReferenceEquals(this, other)) {
                return true;
            }

            // The string comparison is ordinal and case-sensitive.
            // FromApplePushNotificationToken("a") and FromFirebaseCloudMessagingToken("a") are
            // unequal because the values sit in different fields.
            return ApplePushNotificationToken == other.ApplePushNotificationToken
                   && FirebaseCloudMessagingToken == other.FirebaseCloudMessagingToken;
        }

        public override bool Equals(object obj) {
            return ReferenceEquals(this, obj) || obj is PushNotificationToken other && Equals(other);
        }

        public override int GetHashCode() {
            // The hash uses the same two fields as Equals, so equal tokens hash alike. HashCode is
            // seeded per process, so the value should not be stored.
            return HashCode.Combine(ApplePushNotificationToken, FirebaseCloudMessagingToken);
        }
    }
}
