/*
 * Carries the table side number screen's navigation parameters in the bundle: the request id that
 * keys the order configuration, and an optional message. The screen shows that message as an
 * in-app notification when it is present.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideNumber
{
    public class TableSideNumberParameters : Parameters
    {
        public TableSideNumberParameters(string requestId, string userNotificationMessage = null)
        {
            RequestId = requestId;
            UserNotificationMessage = userNotificationMessage;
        }

        public string RequestId
        {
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
