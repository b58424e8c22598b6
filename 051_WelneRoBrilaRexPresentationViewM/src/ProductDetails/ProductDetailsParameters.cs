/*
 * Carries the arguments for opening product details as values stored in the FlexiMvvm parameter
 * Bundle, not in fields. Each property reads and writes the Bundle with no explicit key, and each
 * getter passes a fallback (null, -1, 0 or Default). The constructor fills only the product id,
 * order type and combo bundle id; callers set the remaining values through the setters afterwards.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    public class ProductDetailsParameters : Parameters
    {
        /// <summary>
        /// Assigns through the property setters, so the three values land in the Bundle; calling
        /// with only a product id stores ProductOrderType.Default and a null combo bundle id.
        /// </summary>
        public ProductDetailsParameters(string productId, ProductOrderType productOrderType = ProductOrderType.Default, string comboBundleId = null)
        {
            ProductId = productId;
            this.ProductOrderType = productOrderType;
            ComboBundleId = comboBundleId;
        }

        public string ProductId
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        /// <summary>
        /// Reads as -1 until set, because the constructor never assigns it.
        /// </summary>
        public long OrderProductId
        {
            get => Bundle.GetLong(-1);
            set => Bundle.SetLong(value);
        }

        public string ImageUrl
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string Title
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string ProductName
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public double Calories
        {
            get => Bundle.GetDouble(0);
            set => Bundle.SetDouble(value);
        }

        public double Cost
        {
            get => Bundle.GetDouble(0);
            set => Bundle.SetDouble(value);
        }

        /// <summary>
        /// Stored as an enum in the Bundle, with Default as the fallback.
        /// </summary>
        public ProductOrderType ProductOrderType
        {
            get => Bundle.GetEnum(ProductOrderType.Default);
            set => Bundle.SetEnum(value);
        }

        public string ComboBundleId
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }
        
        public string SizeId
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        /// <summary>
        /// Unlike the other getters, this one passes no fallback value.
        /// </summary>
        public string[] Modifiers
        {
            get => Bundle.GetStringArray();
            set => Bundle.SetStringArray(value);
        }
    }
}
