/*
 * View model contract exposing a typed command that selects a combo product item; nullable
 * reference analysis is off in this file.
 */
#nullable disable
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup
{
    using System.ComponentModel;
    using FlexiMvvm.Commands;
    using FlexiMvvm.ViewModels;

    public interface IComboBundleViewModel : IViewModel, INotifyPropertyChanged
    {
        Command<ComboProductItemViewModel> SelectComboBundleItemCommand { get; }
    }
}
