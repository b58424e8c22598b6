/*
 * Menu item view model with change notification and a string Id.
 */
using System.ComponentModel;
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Menu
{
    public interface IMenuItemViewModel : IViewModel, INotifyPropertyChanged
    {
        string Id { get; }
    }
}
