/*
 * Carries the navigation arguments for the location details screen and keeps every value in the
 * base class's Bundle, so each getter reads back what its setter wrote. The short constructor
 * makes a non-selectable request and leaves order type, select options and distance unset, so
 * these read as PickUp, Default and null. The long constructor sets all of them and marks the
 * location selectable.
 */
using WelneRo.Framework.Presentation.Views.Locations.OrderType;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails
{
    public class LocationDetailsParameters : Parameters
    {
        public LocationDetailsParameters(string requestId, long locationId, string externalId)
        {
            RequestId = requestId;
            LocationId = locationId;
            ExternalId = externalId;

            IsSelectableLocation = false;
        }

        public LocationDetailsParameters(string requestId,
            long locationId,
            string externalId,
            OrderTypeMode orderType,
            LocationSelectOptions selectOptions,
            double? distanceToLocation)
        {
            RequestId = requestId;
            LocationId = locationId;
            ExternalId = externalId;
            OrderType = orderType;
            SelectOptions = selectOptions;
            DistanceToLocation = distanceToLocation;

            IsSelectableLocation = true;
        }

        public string RequestId
        {
            // Reads null when nothing is stored; LocationId likewise reads 0.
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public long LocationId
        {
            get => Bundle.GetLong(0);
            set => Bundle.SetLong(value);
        }

        public string ExternalId
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public bool IsSelectableLocation
        {
            get => Bundle.GetBool(false);
            set => Bundle.SetBool(value);
        }

        public OrderTypeMode OrderType
        {
            get => Bundle.GetEnum(OrderTypeMode.PickUp);
            set => Bundle.SetEnum(value);
        }

        public LocationSelectOptions SelectOptions
        {
            get => Bundle.GetEnum(LocationSelectOptions.Default);
            set => Bundle.SetEnum(value);
        }

        /// <summary>
        /// A missing distance is stored as double.MinValue, and reads back as "no distance".
        /// </summary>
        public double? DistanceToLocation
        {
            // This also gives null when nothing was ever stored, and a real distance equal to
            // double.MinValue would read back as null as well; any other value, such as 1.5, comes
            // back unchanged.
            get => Bundle.GetDouble(double.MinValue) is var distance && distance != double.MinValue ? distance : (double?)null;
            set => Bundle.SetDouble(value.GetValueOrDefault(double.MinValue));
        }
    }
}
