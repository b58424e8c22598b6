using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.UpSell
{
    /// <summary>
    /// View model representing product upsell item.
    /// </summary>
    public class ProductUpSellItemViewModel : ViewModel    
    {
        /// <inheritdoc />
        public ProductUpSellItemViewModel(UpSellGroupItem item)
        {
            Id = item.ProductId;
            Title = item.Name;
            // Cost and calories are formatted once here into display strings; the same strings
            // appear on screen, in the accessibility label and in analytics.
            Cost = PriceFormatter.FormatPrice(item.Cost);
            Calories = CaloriesFormatter.FormatCalories(item.Calories, Strings.Submenu_CaloriesFormat_Text);
            // Assumes every item carries an images object; only the thumbnail is shown.
            ImageUrl = item.Images.ThumbnailUrl;
            // Created last because it reads Title, Cost and Calories from this instance while it
            // is built.
            ItemAccessibilityDecorator = new ProductUpSellItemAccessibilityDecorator(this);
        }

        /// <summary>
        /// Product id.
        /// </summary>
        public string Id { get; }
        
        /// <summary>
        /// Product title.
        /// </summary>
        public string Title { get; }
        
        /// <summary>
        /// Product cost.
        /// </summary>
        public string Cost { get; }
        
        /// <summary>
        /// Product calories.
        /// </summary>
        public string Calories { get; }
        
        /// <summary>
        /// Product image url.
        /// </summary>
        public string ImageUrl { get; }
        
        /// <summary>
        /// Product item accessibility decorator.
        /// </summary>
        public ProductUpSellItemAccessibilityDecorator ItemAccessibilityDecorator { get; }
    }
}
