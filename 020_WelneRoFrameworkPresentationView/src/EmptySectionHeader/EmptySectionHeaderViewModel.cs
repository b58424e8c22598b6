/*
 * Declares a subclass of SectionHeaderViewModel that adds no members or behavior of its own.
 */
namespace WelneRo.Framework.Presentation.Views.EmptySectionHeader
{
    public class EmptySectionHeaderViewModel : SectionHeaderViewModel
    {
    }
}
