using FlexiMvvm.Commands;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Shared.EmptyState
{
    /// <summary>
    /// Factory class for creating view models of empty state.
    /// </summary>
    public static class EmptyStateFactory
    {
        #region Empty

        /// <summary>
        /// Creates the view model of the default empty state.
        /// </summary>
        /// <returns>the instance of <see cref="EmptyStateViewModel"/>.</returns>
        public static EmptyStateViewModel None()
        {
            // Returns null, so callers that bind this treat the absence of a view model as no
            // empty state.
            return null;
        }

        #endregion

        #region No Internet Connection

        /// <summary>
        /// Creates the view model of the no internet connection empty state.
        /// </summary>
        /// <param name="retryCommand">the command which should retry internet connected operation.</param>
        /// <returns>the instance of <see cref="EmptyStateViewModel"/>.</returns>
        public static EmptyStateViewModel CreateNoInternetConnection(Command retryCommand)
        {
            // No image is used. The retry command is shown under the localized action title.
            return new EmptyStateViewModel(
                EmptyStateImage.None,
                Strings.EmptyState_NoInternetConnection_Title,
                Strings.EmptyState_NoInternetConnection_Description,
                Strings.EmptyState_NoInternetConnection_Action_Title,
                retryCommand);
        }

        #endregion

        #region Custom

        /// <summary>
        /// Without an action title or command, this overload leaves both unset.
        /// </summary>
        public static EmptyStateViewModel CreateCustom(
            EmptyStateImage image,
            string title,
            string description)
        {
            return new EmptyStateViewModel(image, title, description);
        }

        public static EmptyStateViewModel CreateCustom(
            EmptyStateImage image,
            string title,
            string description,
            string actionTitle,
            Command actionCommand)
        {
            return new EmptyStateViewModel(image, title, description, actionTitle, actionCommand);
        }

        #endregion
    }
}
