using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails
{
    /// <summary>
    /// Marks the special instructions section; its view binds the screen's
    /// SpecialInstructionsViewModel.
    /// </summary>
    public class AddSpecialInstructionsGroupHeaderViewModel : ViewModel
    {
        private AddSpecialInstructionsGroupHeaderViewModel()
        {
        }

        public static AddSpecialInstructionsGroupHeaderViewModel Create() => new AddSpecialInstructionsGroupHeaderViewModel();
    }
}
