using WelneRo.Framework.Presentation.Views;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.EmptySectionHeader
{
    /// <summary>
    /// Defines view model for section header.
    /// </summary>
    public class EmptySectionHeaderViewModel : SectionHeaderViewModel
    {
    }
}
