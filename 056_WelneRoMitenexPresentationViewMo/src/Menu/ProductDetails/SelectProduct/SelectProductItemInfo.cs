namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct
{
    /// <summary>
    /// One product the picker offers: its id and the label it is shown under.
    /// </summary>
    public class SelectProductItemInfo
    {
        public SelectProductItemInfo(string productId, string name)
        {
            ProductId = productId;
            Name = name;
        }

        public string ProductId { get; set; }

        public string Name { get; set; }
    }
}
