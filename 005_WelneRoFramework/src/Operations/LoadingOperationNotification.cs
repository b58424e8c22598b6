using System;
using FlexiMvvm.Operations;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Operations
{
    /// <summary>
    /// Represents a notification that shows and hides a progress indicator
    /// when an operation is in progress.
    /// </summary>
    public sealed class LoadingOperationNotification : OperationNotification
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoadingOperationNotification"/> class.
        /// </summary>
        /// <param name="delay">The delay.</param>
        /// <param name="minDuration">The minimum duration.</param>
        /// <param name="isCancelable">
        /// A value indicating whether the notification is cancelable.
        /// </param>
        public LoadingOperationNotification(int delay, int minDuration, bool isCancelable)
            : base(delay, minDuration, isCancelable)
        {
        }

        /// <summary>
        /// Shows the notification.
        /// </summary>
        /// <param name="context">The operation context.</param>
        protected override void Show(OperationContext context)
        {
            if (context is null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            // Owners that do not expose a loading status are left untouched; the notification then
            // has no visible effect.
            if (context.Owner is IViewModelWithLoadingStatus viewModelWithLoadingStatus)
            {
                viewModelWithLoadingStatus.ActivityIndicatorViewModel.IsLoading = true;
            }
        }

        /// <summary>
        /// Hides the notification.
        /// </summary>
        /// <param name="context">The operation context.</param>
        /// <param name="status">The operation status.</param>
        protected override void Hide(OperationContext context, OperationStatus status)
        {
            if (context is null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            // Only clears the indicator when no other loading notification is still active in the
            // shared context, so overlapping operations keep it visible until the last one hides.
            if (context.Owner is IViewModelWithLoadingStatus viewModelWithLoadingStatus &&
                context.Shared.GetNotificationCount<LoadingOperationNotification>() == 0)
            {
                viewModelWithLoadingStatus.ActivityIndicatorViewModel.IsLoading = false;
            }
        }
    }
}
