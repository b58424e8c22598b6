/*
 * View model contract for product details. It exposes typed commands for choosing a size and for
 * toggling a modifiers group header, plus a text input view model for special instructions.
 * Nullable reference analysis is off in this file.
 */
#nullable disable
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails
{
    using System.ComponentModel;
    using FlexiMvvm.Commands;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Presentation.Views;
    using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;
    using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SizeGroup;

    public interface IProductDetailsViewModel : IViewModel, INotifyPropertyChanged
    {
        Command<ProductSizeItemViewModel> SelectProductSizeCommand { get; }
        Command<ModifiersGroupHeaderViewModel> ToggleModifiersGroupVisibilityCommand { get; }

        TextInputViewModel SpecialInstructionsViewModel { get; }
    }
}
