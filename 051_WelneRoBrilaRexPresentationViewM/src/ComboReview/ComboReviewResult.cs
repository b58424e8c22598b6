using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboReview
{
    /// <summary>
    /// Result of <see cref="ComboReviewViewModel"/>
    /// </summary>
    public class ComboReviewResult : Result
    {
        /// <summary>
        /// User notification message
        /// </summary>
        public string UserNotificationMessage
        {
            // Null when no message was set, so callers can tell that no notification should be
            // shown.
            get => Bundle.GetString(default, nameof(UserNotificationMessage));
            set => Bundle.SetString(value, nameof(UserNotificationMessage));
        }

        /// <summary>
        /// Identifier of an item to display in notification
        /// </summary>
        public string UpdateItemId
        {
            get => Bundle.GetString(default, nameof(UpdateItemId));
            set => Bundle.SetString(value, nameof(UpdateItemId));
        }
    }
}
