/*
 * Carries the input for the delivery details screen in one of two modes, with every value stored
 * in the inherited Bundle rather than in fields. The first constructor sets up the New mode: it
 * takes a request id, the chosen location and a geocoded address split into city and zip code. The
 * second sets up the Update mode for an existing delivery address, with apartment, floor, building
 * name and label. Each constructor fills only its own group of properties, so the reader should
 * check Mode before trusting the rest.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryDetails
{
    public class DeliveryDetailsParameters : Parameters
    {
        public DeliveryDetailsParameters(
            string requestId,
            long locationId,
            string locationName,
            string locationAddress,
            string fullDeliveryAddress,
            double deliveryAddressLatitude,
            double deliveryAddressLongitude,
            string city,
            string zipCode)
        {
            // Mode is written first, so a reader can tell which of the two property groups this
            // constructor filled.
            Mode = DeliveryDetailsMode.New;
            RequestId = requestId;
            LocationId = locationId;
            LocationName = locationName;
            LocationAddress = locationAddress;
            FullDeliveryAddress = fullDeliveryAddress;
            DeliveryAddressLatitude = deliveryAddressLatitude;
            DeliveryAddressLongitude = deliveryAddressLongitude;
            City = city;
            ZipCode = zipCode;
        }

        public DeliveryDetailsParameters(
            string deliveryAddressId,
            string fullDeliveryAddress,
            string apartment,
            string floor,
            string buildingName,
            string label)
        {
            // Update mode never sets RequestId, the location fields or the coordinates, so those
            // properties are not written by this constructor.
            Mode = DeliveryDetailsMode.Update;
            DeliveryAddressId = deliveryAddressId;
            FullDeliveryAddress = fullDeliveryAddress;
            Apartment = apartment;
            Floor = floor;
            BuildingName = buildingName;
            Label = label;
        }

        public DeliveryDetailsMode Mode
        {
            // The argument is the fallback when no mode was stored, so a bundle without a mode
            // reads as New.
            get => Bundle.GetEnum(DeliveryDetailsMode.New);
            // The setter is private, so Mode can only come from one of the two constructors.
            private set => Bundle.SetEnum(value);
        }

        public string RequestId
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        /// <summary>
        /// FullDeliveryAddress is the one value that both constructors set, which is why its setter
        /// stays private while the New-only fields have public setters.
        /// </summary>
        public string FullDeliveryAddress
        {
            get => Bundle.GetString();
            private set => Bundle.SetString(value);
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

        public string LocationAddress
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public double DeliveryAddressLatitude
        {
            get => Bundle.GetDouble();
            set => Bundle.SetDouble(value);
        }

        public double DeliveryAddressLongitude
        {
            get => Bundle.GetDouble();
            set => Bundle.SetDouble(value);
        }

        public string City
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string ZipCode
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        /// <summary>
        /// This and the properties below are filled only by the Update constructor and have private
        /// setters, so they can't be changed after construction.
        /// </summary>
        public string DeliveryAddressId
        {
            get => Bundle.GetString();
            private set => Bundle.SetString(value);
        }

        public string Apartment
        {
            get => Bundle.GetString();
            private set => Bundle.SetString(value);
        }

        public string Floor
        {
            get => Bundle.GetString();
            private set => Bundle.SetString(value);
        }

        public string BuildingName
        {
            get => Bundle.GetString();
            private set => Bundle.SetString(value);
        }

        public string Label
        {
            get => Bundle.GetString();
            private set => Bundle.SetString(value);
        }
    }
}
