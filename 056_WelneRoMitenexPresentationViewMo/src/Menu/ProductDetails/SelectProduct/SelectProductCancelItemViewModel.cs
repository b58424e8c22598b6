using FlexiMvvm.ViewModels;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct
{
    /// <summary>
    /// The last row of the picker, closing it without a choice.
    /// </summary>
    public class SelectProductCancelItemViewModel : ViewModel
    {
        public string Name => Strings.SelectProduct_Cancel_Action;
    }
}
