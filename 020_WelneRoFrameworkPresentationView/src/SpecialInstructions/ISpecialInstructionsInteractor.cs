using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.SpecialInstructions
{
    /// <summary>
    /// Interface of interactor SpecialInstructions view.
    /// </summary>
    public interface ISpecialInstructionsInteractor
    {
        /// <summary>
        /// Initializes Special Instructions view.
        /// </summary>
        /// <param name="viewModel">Special Instructions View Model.</param>
        void Initialize(
            SpecialInstructionsViewModel viewModel);

        /// <summary>
        /// Performs application back navigation.
        /// </summary>
        void Back();

        /// <summary>
        /// Sets result and closing Special Instructions view.
        /// </summary>
        /// <param name="resultCode">Result code.</param>
        /// <param name="result">Result.</param>
        void SetResult(
            ResultCode resultCode,
            SpecialInstructionsResult result);

        /// <summary>
        /// Confirms special instructions.
        /// </summary>
        /// <param name="specialInstructions">User special instructions.</param>
        void ConfirmSpecialInstructions(
            string specialInstructions);
    }
}
