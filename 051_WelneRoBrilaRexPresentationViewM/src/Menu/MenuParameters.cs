/*
 * Navigation parameters for the menu screen, kept in the inherited Bundle under property-name
 * keys. The submenu and delivery mode are stored as JSON strings, and the location id is stored as
 * a long. Location and delivery mode can be set only together, through SetLocation or the JSON
 * constructor.
 */
using System;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Domain.Base;
using WelneRo.Framework.Serialization;
using WelneRo.Framework.User.Session;
using WelneRo.BrilaRex.Presentation.ViewModels.Submenu;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Menu
{
    [JsonObject]
    public class MenuParameters : Parameters
    {
        public MenuParameters()
        {
            
        }

        /// <summary>
        /// Lets Json.NET build the object with a location and mode, since their setters are
        /// private.
        /// </summary>
        [JsonConstructor]
        private MenuParameters(long locationId, DeliveryMode deliveryMode)
        {
            LocationId = locationId;
            DeliveryMode = deliveryMode;
        }

        public SubmenuParameters SubmenuParameters
        {
            // Each read deserializes the stored string. Changes made to the returned object are
            // kept only if it is assigned back to this property.
            get => FrameworkJsonSerializer.Deserialize<SubmenuParameters>(Bundle.GetString(null, nameof(SubmenuParameters)));
            set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value), nameof(SubmenuParameters));
        }

        public DeliveryMode DeliveryMode
        {
            // Reads the JSON stored by SetLocation. Before SetLocation is called, the lookup falls
            // back to a null string.
            get => FrameworkJsonSerializer.Deserialize<DeliveryMode>(Bundle.GetString(null, nameof(DeliveryMode)));
            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value), nameof(DeliveryMode));
        }

        public long LocationId
        {
            // Returns 0 when no location has been stored.
            get => Bundle.GetLong(0L, nameof(LocationId));
            private set => Bundle.SetLong(value, nameof(LocationId));
        }

        public void SetLocation(long locationId, DeliveryMode deliveryMode)
        {
            // Rejecting null keeps a stored location paired with a real delivery mode.
            if (deliveryMode is null)
            {
                throw new ArgumentNullException(nameof(deliveryMode));
            }

            LocationId = locationId;
            DeliveryMode = deliveryMode;
        }
    }
}
