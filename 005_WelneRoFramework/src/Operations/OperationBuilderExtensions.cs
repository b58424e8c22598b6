using System;
using FlexiMvvm.Operations;
using JetBrains.Annotations;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Operations
{
    /// <summary>
    /// Provides extension methods for <see cref="IOperationBuilder"/>.
    /// </summary>
    public static class OperationBuilderExtensions
    {
        /// <summary>
        /// Configures the operation result to be shown in a loading indicator.
        /// </summary>
        /// <param name="builder">The operation builder.</param>
        /// <param name="delay">The delay.</param>
        /// <param name="minDuration">The minimum duration.</param>
        /// <param name="isCancellable">
        /// A value indicating whether the notification is cancellable.
        /// </param>
        /// <returns>
        /// The operation builder that can be used for additional operation customization.
        /// </returns>
        public static IOperationBuilder WithLoadingNotification(
            [NotNull] this IOperationBuilder builder,
            int delay = 0,
            int minDuration = 700,
            bool isCancellable = false)
        {
            if (builder is null)
            {
                throw new ArgumentNullException(nameof(builder));
            }

            // Defaults are no delay and a 700 ms minimum display, so a fast operation still shows
            // the indicator briefly instead of flickering.
            return builder.WithNotification(new LoadingOperationNotification(delay, minDuration, isCancellable));
        }
    }
}
