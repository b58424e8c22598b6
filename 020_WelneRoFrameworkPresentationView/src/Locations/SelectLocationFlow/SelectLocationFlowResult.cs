/*
 * Describes the outcome of the location selection flow, with every value kept in the result's
 * bundle. Three constructors cover three cases: a full selection with location id, name, address
 * and delivery mode; a result that carries only the request id; and a confirmation result with two
 * flags. Any value the chosen constructor does not set reads back as its default: null for
 * strings, 0 for LocationId and false for the flags.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow
{
    public class SelectLocationFlowResult : Result
    {
        public SelectLocationFlowResult(string requestId, long locationId, string locationName,
            string locationAddress, string deliveryMode)
        {
            RequestId = requestId;
            LocationId = locationId;
            LocationName = locationName;
            LocationAddress = locationAddress;
            DeliveryMode = deliveryMode;
        }

        /// <summary>
        /// The table side number screen uses this form both when it finishes and when it is
        /// cancelled; the result code, not the content, tells the two apart.
        /// </summary>
        public SelectLocationFlowResult(string requestId)
        {
            RequestId = requestId;
        }

        /// <summary>
        /// RequestId stays null with this constructor.
        /// </summary>
        public SelectLocationFlowResult(bool isConfirmed, bool requiresConfiguration = false)
        {
            IsConfirmed = isConfirmed;
            RequiresConfiguration = requiresConfiguration;
        }

        public string RequestId
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public long LocationId
        {
            get => Bundle.GetLong(0);
            set => Bundle.SetLong(value);
        }

        public string LocationName
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string LocationAddress
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string DeliveryMode
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        /// <summary>
        /// No constructor sets this message; only its public setter fills it.
        /// </summary>
        public string UserNotificationMessage
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        /// <summary>
        /// Both flags have private setters, so only the flag constructor can give them a value.
        /// </summary>
        public bool IsConfirmed
        {
            get => Bundle.GetBool(false);
            private set => Bundle.SetBool(value);
        }

        public bool RequiresConfiguration
        {
            get => Bundle.GetBool(false);
            private set => Bundle.SetBool(value);
        }
    }
}
