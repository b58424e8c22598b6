/*
 * Navigation parameters naming a product and its selected options. They are kept in the FlexiMvvm
 * Parameters bundle, and each property reads and writes its own bundle entry. The full
 * constructor, also used by Newtonsoft.Json for deserialization, fills every property. The
 * single-argument one sets only ProductId and leaves the rest at their bundle defaults. Zero
 * doubles as the "not set" marker for the long values.
 */
using FlexiMvvm.ViewModels;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails
{
    [JsonObject]
    public class ProductDetailsParameters : Parameters
    {
        /// <summary>
        /// Passed to GetLong as the value returned when nothing is stored; OrderProductId also maps
        /// it back to null.
        /// </summary>
        private const long UnsetValue = 0;

        [JsonConstructor]
        public ProductDetailsParameters(long restaurantId,
            long productId,
            long? orderProductId = null,
            string sizeId = null,
            string[] ingredientIds = null,
            string[] additionIds = null,
            ProductDetailsDisplayMode displayMode = ProductDetailsDisplayMode.Add,
            string imageUrl = null,
            string title = null,
            bool isSuggestedSell = false)
        {
            RestaurantId = restaurantId;
            ProductId = productId;
            OrderProductId = orderProductId;
            SizeId = sizeId;
            // The ingredientIds and additionIds arguments are stored under the Ingredients and
            // Additions properties.
            Ingredients = ingredientIds;
            Additions = additionIds;
            DisplayMode = displayMode;
            ImageUrl = imageUrl;
            Title = title;
            IsSuggestedSell = isSuggestedSell;
        }

        public ProductDetailsParameters(long productId)
        {
            ProductId = productId;
        }

        public long RestaurantId
        {
            get => Bundle.GetLong(UnsetValue);
            set => Bundle.SetLong(value);
        }

        public long ProductId
        {
            get => Bundle.GetLong(UnsetValue);
            set => Bundle.SetLong(value);
        }

        public string SizeId
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string[] Ingredients
        {
            get => Bundle.GetStringArray();
            set => Bundle.SetStringArray(value);
        }

        public string[] Additions
        {
            get => Bundle.GetStringArray();
            set => Bundle.SetStringArray(value);
        }

        public long? OrderProductId
        {
            get
            {
                var value = Bundle.GetLong(UnsetValue);
                // Because zero means unset, an order product id of 0 reads back as null, while 42
                // reads back as 42.
                return value == UnsetValue ? null : (long?)value;
            }
            set
            {
                // Null is never written, so assigning null keeps any value stored earlier instead
                // of clearing it.
                if (value.HasValue)
                {
                    Bundle.SetLong(value.Value);
                }
            }
        }

        public ProductDetailsDisplayMode DisplayMode
        {
            get => Bundle.GetEnum<ProductDetailsDisplayMode>();
            set => Bundle.SetEnum(value);
        }

        public string ImageUrl
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string Title
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public bool IsSuggestedSell
        {
            get => Bundle.GetBool();
            set => Bundle.SetBool(value);
        }
    }
}
