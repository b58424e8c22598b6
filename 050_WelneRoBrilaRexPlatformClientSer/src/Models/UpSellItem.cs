/*
 * Describes a product offered as an upsell with an order, mapped from the platform's JSON and
 * exposed through IUpsellItem; the interface gets the same Images instance.
 */
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public partial class UpSellItem : WelneRo.Framework.Client.Services.Platform.Ordering.Models.IUpsellItem
    {
        public UpSellItem()
        {
            CustomInit();
        }

        public UpSellItem(string productId = default(string), string name = default(string), double cost = default(double), double? calories = default(double?), bool isCustomizable = default(bool), Images images = default(Images))
        {
            ProductId = productId;
            Name = name;
            Cost = cost;
            Calories = calories;
            IsCustomizable = isCustomizable;
            Images = images;
            CustomInit();
        }

        /// <summary>
        /// Being static, it cannot reach the new instance, so it sets no defaults on it; both
        /// constructors call it last.
        /// </summary>
        static partial void CustomInit();
        [JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "cost")]
        public double Cost { get; set; }

        /// <summary>
        /// Cost is a plain double while Calories is nullable, so a missing calorie figure reads as
        /// null but a missing cost reads as 0.
        /// </summary>
        [JsonProperty(PropertyName = "calories")]
        public double? Calories { get; set; }

        [JsonProperty(PropertyName = "isCustomizable")]
        public bool IsCustomizable { get; set; }

        [JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }

        WelneRo.Framework.Client.Services.Platform.IImages WelneRo.Framework.Client.Services.Platform.Ordering.Models.IUpsellItem.Images => Images;
    }
}
