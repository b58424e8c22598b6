/*
 * Navigation parameters for the product details screen, serialized with Newtonsoft.Json. Every
 * property reads and writes the inherited Bundle instead of a field, and returns a default when
 * the value is absent. The two constructors choose the entry: either a product id, or a combo
 * bundle id plus a cart bundle id, each with an optional mode.
 */
using FlexiMvvm.ViewModels;
using Newtonsoft.Json;

namespace WelneRo.Framework.Presentation.Views.Menu.ProductDetails
{
    [JsonObject]
    public class ProductDetailsParameters : Parameters
    {
        /// <summary>
        /// Newtonsoft.Json uses this constructor when deserializing, matching the productId and
        /// mode arguments to the serialized values by name.
        /// </summary>
        [JsonConstructor]
        public ProductDetailsParameters(string productId, ProductDetailsMode mode = ProductDetailsMode.Default)
        {
            ProductId = productId;
            Mode = mode;
        }

        /// <summary>
        /// ProductId is left unset here, so for a combo bundle entry its getter returns null.
        /// </summary>
        public ProductDetailsParameters(string comboBundleId, long cartBundleId, ProductDetailsMode mode = ProductDetailsMode.Default)
        {
            ComboBundleId = comboBundleId;
            CartBundleId = cartBundleId;
            Mode = mode;
        }

        public string ProductId
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value, nameof(ProductId));
        }

        public long OrderProductId
        {
            // Falls back to the shared OrderProductIdUndefined constant when no order product id
            // was stored.
            get => Bundle.GetLong(Core.AppConstants.Constants.Order.OrderProductIdUndefined);
            set => Bundle.SetLong(value, nameof(OrderProductId));
        }

        public string ImageUrl
        {
            get => Bundle.GetString(null, nameof(ImageUrl));
            set => Bundle.SetString(value, nameof(ImageUrl));
        }

        public string Title
        {
            get => Bundle.GetString(null, nameof(Title));
            set => Bundle.SetString(value, nameof(Title));
        }

        public string ProductName
        {
            get => Bundle.GetString(null, nameof(ProductName));
            set => Bundle.SetString(value, nameof(ProductName));
        }

        public double Calories
        {
            // Calories and Cost read as 0 when never set, so a stored 0 and a missing value look
            // the same.
            get => Bundle.GetDouble(0, nameof(Calories));
            set => Bundle.SetDouble(value, nameof(Calories));
        }

        public double Cost
        {
            get => Bundle.GetDouble(0, nameof(Cost)); 
            set => Bundle.SetDouble(value, nameof(Cost));
        }

        public ProductDetailsMode Mode
        {
            get => Bundle.GetEnum(ProductDetailsMode.Default);
            // The setter is private, so the mode can only be chosen through a constructor.
            private set => Bundle.SetEnum(value);
        }

        public string ComboBundleId
        {
            get => Bundle.GetString(null, nameof(ComboBundleId));
            set => Bundle.SetString(value, nameof(ComboBundleId));
        }

        public long CartBundleId
        {
            // Unlike OrderProductId, a missing cart bundle id reads as 0 rather than as a named
            // constant.
            get => Bundle.GetLong(0, nameof(CartBundleId));
            set => Bundle.SetLong(value, nameof(CartBundleId));
        }

        public string SizeId
        {
            get => Bundle.GetString(null, nameof(SizeId));
            set => Bundle.SetString(value, nameof(SizeId));
        }

        public string[] Modifiers
        {
            get => Bundle.GetStringArray();
            set => Bundle.SetStringArray(value);
        }

        public string SpecialInstructions
        {
            get => Bundle.GetString(null, nameof(SpecialInstructions));
            set => Bundle.SetString(value, nameof(SpecialInstructions));
        }

        public bool IsSuggestedSell
        {
            get => Bundle.GetBool(false, nameof(IsSuggestedSell));
            set => Bundle.SetBool(value, nameof(IsSuggestedSell));
        }
    }
}
