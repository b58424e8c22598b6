/*
 * One upsell product with an id, name, cost and optional calories.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class UpSellGroupItem
    {
        private ProductImages _images;
        public string ProductId { get; set; }

        public string Name { get; set; }

        public double Cost { get; set; }

        public double? Calories { get; set; }

        public ProductImages Images
        {
            // When none was set, this creates a ProductImages with three empty URLs rather than
            // nulls.
            get => _images ?? (_images = new ProductImages(string.Empty, string.Empty, string.Empty));
            set => _images = value;
        }
    }
}
