/*
 * A view model that exposes a read-only title for a section header.
 */
using FlexiMvvm.ViewModels;


namespace WelneRo.Framework.Presentation.Views
{
    public interface ISectionHeaderViewModel : IViewModel
    {
        string Title { get; }
    }
}
