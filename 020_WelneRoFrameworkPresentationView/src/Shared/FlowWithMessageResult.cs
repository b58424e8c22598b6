using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Result of a flow that may carry a message to show the user once the flow has closed.
    /// </summary>
    public class FlowWithMessageResult : Result
    {
        /// <summary>
        /// Null or empty means nothing is shown.
        /// </summary>
        public string UserNotificationMessage
        {
            get => Bundle.GetString(null, nameof(UserNotificationMessage));
            set => Bundle.SetString(value, nameof(UserNotificationMessage));
        }
    }
}
