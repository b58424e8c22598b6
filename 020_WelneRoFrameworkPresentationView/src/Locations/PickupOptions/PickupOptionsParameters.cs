/*
 * Carries the pickup options screen's navigation parameters: a request id and an optional
 * notification message. Both are kept in the parameters bundle.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Locations.PickupOptions
{
    public class PickupOptionsParameters : Parameters
    {
        public PickupOptionsParameters(string requestId, string userNotificationMessage = null)
        {
            RequestId = requestId;
            UserNotificationMessage = userNotificationMessage;
        }

        public string RequestId
        {
            // Null is the default returned when the bundle holds no value.
            get => Bundle.GetString(null);
            private set => Bundle.SetString(value);
        }

        public string UserNotificationMessage
        {
            get => Bundle.GetString(null);
            private set => Bundle.SetString(value);
        }
    }
}
