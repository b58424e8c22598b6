using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails
{
    /// <summary>
    /// The "reset product" row of the product details list; tapping it runs the screen's reset
    /// confirmation command.
    /// </summary>
    public class ProductDetailsResetProductHeaderViewModel : ViewModel
    {
        private ProductDetailsResetProductHeaderViewModel(Command resetProductCommand)
        {
            ResetProductCommand = resetProductCommand;
        }

        public static ProductDetailsResetProductHeaderViewModel Create(Command resetProductCommand)
            => new ProductDetailsResetProductHeaderViewModel(resetProductCommand);

        public string Title => Strings.ProductDetails_ResetProduct;

        public Command ResetProductCommand { get; }
    }
}
