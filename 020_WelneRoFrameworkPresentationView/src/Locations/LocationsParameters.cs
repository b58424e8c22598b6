/*
 * Carries the arguments for opening the locations screen and stores each value in the Bundle under
 * its property name. The three-argument constructor sets RequestId through the one-argument
 * constructor first. Reading a value that was never set returns a default: null for RequestId,
 * PickUp for OrderType and Default for SelectOptions.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Locations.OrderType;

namespace WelneRo.Framework.Presentation.Views.Locations
{
    public class LocationsParameters : Parameters
    {
        public LocationsParameters(string requestId)
        {
            RequestId = requestId;
        }

        public LocationsParameters(
            string requestId,
            OrderTypeMode orderType,
            LocationSelectOptions selectOptions = LocationSelectOptions.Default)
            : this(requestId)
        {
            OrderType = orderType;
            SelectOptions = selectOptions;
        }

        public string RequestId
        {
            get => Bundle.GetString(null, nameof(RequestId));
            set => Bundle.SetString(value, nameof(RequestId));
        }

        public OrderTypeMode OrderType
        {
            get => Bundle.GetEnum(OrderTypeMode.PickUp, nameof(OrderType));
            set => Bundle.SetEnum(value, nameof(OrderType));
        }

        public LocationSelectOptions SelectOptions
        {
            get => Bundle.GetEnum(LocationSelectOptions.Default, nameof(SelectOptions));
            set => Bundle.SetEnum(value, nameof(SelectOptions));
        }
    }
}
