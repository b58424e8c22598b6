/*
 * Holds one row of a delivery address list as read-only strings that raise change notifications.
 * Rows are built only through two static factories. The first takes a search result, and leaves Id
 * and the four optional fields empty. The second takes a saved address, and copies its id and
 * every optional field. Each private setter compares ordinally and raises PropertyChanged only
 * when the text differs.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Delivery;
using WelneRo.Framework.Core.Services.Locations;
using System;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryAddressSelection
{
    public class DeliveryAddressSearchItemViewModel : ViewModel
    {
        /// <summary>
        /// Stays string.Empty for rows built from search results.
        /// </summary>
        private string _id;

        public string Id
        {
            get => _id;

            private set
            {
                // The comparison is ordinal, so a change in case only, such as "a1" to "A1", still
                // counts as a change and raises the event.
                if (string.Equals(_id, value, StringComparison.Ordinal)) return;

                _id = value;

                RaisePropertyChanged(nameof(Id));
            }
        }

        private string _name;

        public string Name
        {
            get => _name;

            private set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;

                _name = value;

                RaisePropertyChanged(nameof(Name));
            }
        }

        private string _fullAddress;

        public string FullAddress
        {
            get => _fullAddress;

            private set
            {
                if (string.Equals(_fullAddress, value, StringComparison.Ordinal)) return;

                _fullAddress = value;

                RaisePropertyChanged(nameof(FullAddress));
            }
        }

        private string _zipCode;

        public string ZipCode
        {
            get => _zipCode;

            private set
            {
                if (string.Equals(_zipCode, value, StringComparison.Ordinal)) return;

                _zipCode = value;

                RaisePropertyChanged(nameof(ZipCode));
            }
        }

        private string _city;

        public string City
        {
            get => _city;

            private set
            {
                if (string.Equals(_city, value, StringComparison.Ordinal)) return;

                _city = value;

                RaisePropertyChanged(nameof(City));
            }
        }

        private string _label;

        public string Label
        {
            get => _label;

            private set
            {
                if (string.Equals(_label, value, StringComparison.Ordinal)) return;

                _label = value;

                RaisePropertyChanged(nameof(Label));
            }
        }

        private string _floor;

        public string Floor
        {
            get => _floor;

            private set
            {
                if (string.Equals(_floor, value, StringComparison.Ordinal)) return;

                _floor = value;

                RaisePropertyChanged(nameof(Floor));
            }
        }

        private string _apartment;

        public string Apartment
        {
            get => _apartment;

            private set
            {
                if (string.Equals(_apartment, value, StringComparison.Ordinal)) return;

                _apartment = value;

                RaisePropertyChanged(nameof(Apartment));
            }
        }

        private string _building;

        public string Building
        {
            get => _building;

            private set
            {
                if (string.Equals(_building, value, StringComparison.Ordinal)) return;

                _building = value;

                RaisePropertyChanged(nameof(Building));
            }
        }

        /// <summary>
        /// Private, so callers must go through the factories. Label, floor, apartment and building
        /// default to null and are then turned into empty strings.
        /// </summary>
        private DeliveryAddressSearchItemViewModel(
            string id,
            string name,
            string fullAddress,
            string zipCode,
            string city,
            string label = null,
            string floor = null,
            string apartment = null,
            string building = null)
        {
            Id = id;
            Name = name;
            FullAddress = fullAddress;
            ZipCode = zipCode;
            City = city;
            // The optional fields go from null to string.Empty, so bindings get empty text. The
            // first five values are stored as passed, null included.
            Label = label ?? string.Empty;
            Floor = floor ?? string.Empty;
            Apartment = apartment ?? string.Empty;
            Building = building ?? string.Empty;
        }

        /// <summary>
        /// A search result has no stored id, so Id is string.Empty. City fills both Name and City,
        /// Street becomes FullAddress, and the four optional fields end up empty.
        /// </summary>
        public static DeliveryAddressSearchItemViewModel CreateFromSearchResult(AddressInfo addressInfo)
        {
            return new DeliveryAddressSearchItemViewModel(
                string.Empty,
                addressInfo.City,
                addressInfo.Street,
                addressInfo.ZipCode,
                addressInfo.City);
        }

        /// <summary>
        /// A saved address keeps its Id and its Address becomes Name. FullAddress comes from
        /// GetFullAddress on the saved info, and label, floor, apartment and building name are
        /// copied across.
        /// </summary>
        public static DeliveryAddressSearchItemViewModel CreateFromSaved(DeliveryAddressInfo savedAddressInfo)
        {
            var fullAddress = savedAddressInfo.GetFullAddress();

            return new DeliveryAddressSearchItemViewModel(
                savedAddressInfo.Id,
                savedAddressInfo.Address,
                fullAddress,
                savedAddressInfo.ZipCode,
                savedAddressInfo.City,
                savedAddressInfo.Label,
                savedAddressInfo.Floor,
                savedAddressInfo.Apartment,
                savedAddressInfo.BuildingName);
        }
    }
}
