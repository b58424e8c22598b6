/*
 * Holds the welcome screen's navigation parameters in the base Bundle, one entry per property
 * name. Nested parameter objects are kept as JSON strings through Serializer, DeliveryMode goes
 * through FrameworkJsonSerializer, and the flag and location id use the bundle's bool and long
 * entries. Location id and delivery mode have private setters, so outside code changes them only
 * through SetLocation, which sets both together.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Menu.Submenu;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Serialization;
using WelneRo.Mitenex.Presentation.ViewModels.SignUp;
using Newtonsoft.Json;
using System;

namespace WelneRo.Mitenex.Presentation.ViewModels.Welcome
{
    /// <summary>
    /// Json.NET can rebuild this type through the private constructor marked JsonConstructor, which
    /// fills the location through the same bundle-backed setters.
    /// </summary>
    [JsonObject]
    public class WelcomeParameters : Parameters
    {
        /// <summary>
        /// Creates an instance with an empty location; call SetLocation to supply one.
        /// </summary>
        public WelcomeParameters()
        {
        }

        [JsonConstructor]
        private WelcomeParameters(long locationId, DeliveryMode deliveryMode)
        {
            LocationId = locationId;
            DeliveryMode = deliveryMode;
        }

        public SignUpParameters? SignUpParameters
        {
            // Each read deserializes the string stored under the property name, and each write
            // serializes the value and replaces that entry.
            get => Serializer.Deserialize<SignUpParameters?>(Bundle.GetString(default, nameof(SignUpParameters)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(SignUpParameters));
        }

        public SubmenuParameters? SubmenuParameters
        {
            get => Serializer.Deserialize<SubmenuParameters?>(Bundle.GetString(default, nameof(SubmenuParameters)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(SubmenuParameters));
        }

        public OrderReviewParameters? OrderReviewParameters
        {
            get => Serializer.Deserialize<OrderReviewParameters?>(Bundle.GetString(default, nameof(OrderReviewParameters)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(OrderReviewParameters));
        }

        public RewardsParameters? RewardsParameters
        {
            get => Serializer.Deserialize<RewardsParameters?>(Bundle.GetString(default, nameof(RewardsParameters)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(RewardsParameters));
        }

        public RecentsAndFavoritesParameters? RecentsAndFavoritesParameters
        {
            get => Serializer.Deserialize<RecentsAndFavoritesParameters?>(Bundle.GetString(default, nameof(RecentsAndFavoritesParameters)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(RecentsAndFavoritesParameters));
        }

        /// <summary>
        /// Stored as a plain bundle bool, without JSON serialization.
        /// </summary>
        public bool ShouldScrollToMenu
        {
            get => Bundle.GetBool(default, nameof(ShouldScrollToMenu));
            set => Bundle.SetBool(value, nameof(ShouldScrollToMenu));
        }

        public DeliveryMode? DeliveryMode
        {
            get => FrameworkJsonSerializer.Deserialize<DeliveryMode?>(Bundle.GetString(default, nameof(DeliveryMode)));
            // Serialized with FrameworkJsonSerializer instead of the Serializer used for the
            // nested parameters.
            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value), nameof(DeliveryMode));
        }

        public long LocationId
        {
            get => Bundle.GetLong(default, nameof(LocationId));
            private set => Bundle.SetLong(value, nameof(LocationId));
        }

        /// <summary>
        /// Sets location id and delivery mode as one pair, so a location is never stored without
        /// its delivery mode.
        /// </summary>
        public void SetLocation(long locationId, DeliveryMode deliveryMode)
        {
            // Rejects a null delivery mode before anything is written, so a failed call leaves
            // both stored entries unchanged.
            if (deliveryMode is null)
            {
                throw new ArgumentNullException(nameof(deliveryMode));
            }

            LocationId = locationId;
            DeliveryMode = deliveryMode;
        }
    }
}
