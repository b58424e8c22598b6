#nullable disable
namespace WelneRo.Mitenex.Presentation.ViewModels.Shared
{
    using System.ComponentModel;
    using FlexiMvvm.ViewModels;

    /// <summary>
    /// Bindable contract for a section header with a settable title.
    /// </summary>
    public interface ISectionHeaderViewModel : IViewModel, INotifyPropertyChanged
    {
        string Title { get; set; }
    }
}
