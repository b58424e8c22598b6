/*
 * Empty welcome section selector view model.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Welcome
{
    public class WelcomeSectionSelectorViewModel : ViewModel
    {
    }
}
