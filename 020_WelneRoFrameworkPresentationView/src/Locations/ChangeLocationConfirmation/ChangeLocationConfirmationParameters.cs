/*
 * Passes the location to confirm or change into the confirmation screen: its address, id, name,
 * delivery mode, and whether the screen confirms rather than changes. Each value is kept in the
 * inherited Bundle.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation
{
    public class ChangeLocationConfirmationParameters : Parameters
    {
        public ChangeLocationConfirmationParameters(string locationAdress, long locationId, string locationName, bool isConfirmLocation, DeliveryMode deliveryMode)
        {
            LocationAdress = locationAdress;
            LocationId = locationId;
            LocationName = locationName;
            IsConfirmLocation = isConfirmLocation;
            DeliveryMode = deliveryMode;
        }

        public string LocationAdress
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public long LocationId
        {
            get => Bundle.GetLong();
            set => Bundle.SetLong(value);
        }

        public string LocationName
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        /// <summary>
        /// Stored as the mode's Id string. Each read rebuilds a DeliveryMode through
        /// GetFromDeliveryModeIdentifier rather than returning the assigned instance.
        /// </summary>
        public DeliveryMode DeliveryMode
        {
            get => DeliveryMode.GetFromDeliveryModeIdentifier(Bundle.GetString());
            set => Bundle.SetString(value.Id);
        }

        public bool IsConfirmLocation
        {
            get => Bundle.GetBool();
            set => Bundle.SetBool(value);
        }
    }
}
