using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Navigation;

namespace WelneRo.Framework.Presentation.Views.SpecialInstructions
{
    /// <summary>
    /// Holds the navigation logic for the special instructions screen; Initialize must run before
    /// any other member.
    /// </summary>
    public class SpecialInstructionsInteractror : ISpecialInstructionsInteractor
    {
        private readonly INavigationService _navigationService;

        public SpecialInstructionsInteractror(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        protected SpecialInstructionsViewModel ViewModel { get; set; }

        public void Initialize(SpecialInstructionsViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        /// <summary>
        /// Cancel sends an empty result, so its SpecialInstructions reads back as null.
        /// </summary>
        public virtual void Back()
        {
            ViewModel.SetResult(ResultCode.Canceled, new SpecialInstructionsResult());
        }

        public virtual void ConfirmSpecialInstructions(string specialInstructions)
        {
            ViewModel.SetResult(ResultCode.Ok, new SpecialInstructionsResult(specialInstructions?.Trim()));
        }

        public void SetResult(ResultCode resultCode, SpecialInstructionsResult result)
        {
            _navigationService.NavigateBack(ViewModel, resultCode, result);
        }
    }
}
