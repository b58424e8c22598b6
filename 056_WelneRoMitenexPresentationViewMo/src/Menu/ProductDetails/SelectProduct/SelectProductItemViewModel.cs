using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct
{
    /// <summary>
    /// A product row of the picker; its button reads the product's label.
    /// </summary>
    public class SelectProductItemViewModel : ViewModel
    {
        public SelectProductItemViewModel(SelectProductItemInfo info)
        {
            ProductId = info.ProductId;
            Name = info.Name;
        }

        public string ProductId { get; }

        public string Name { get; }
    }
}
