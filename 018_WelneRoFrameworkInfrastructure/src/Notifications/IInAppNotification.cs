namespace WelneRo.Framework.Infrastructure.Notifications
{
    /// <summary>
    /// In app notification component.
    /// </summary>
    public interface IInAppNotification
    {
        /// <summary>
        /// Prepare and show InAppNotification with message.
        /// </summary>
        /// <param name="message">In app notification message.</param>
        /// <param name="showDuration">show message duration.</param>
        /// <param name="animationDuration">animation duration.</param>
        void ShowMessage(string message, int showDuration, int animationDuration);

        /// <summary>
        /// Prepare and show InAppNotification with error message.
        /// </summary>
        /// <param name="message">In app notification message.</param>
        /// <param name="showDuration">show message duration.</param>
        /// <param name="animationDuration">animation duration.</param>
        void ShowError(string message, int showDuration, int animationDuration);
    }
}
