/*
 * Carries the inputs for opening the product details screen, storing each value in the inherited
 * Bundle rather than in fields. Three constructors cover a category entry with a mode, a combo
 * bundle entry with its order bundle id and special instructions, and a suggested sell for a given
 * size. Setters are private, so values are fixed once constructed.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos
{
    public class TacosParameters : Parameters
    { 
        public TacosParameters(
            string categoryId,
            string productName = "",
            TacosMode mode = TacosMode.Default,
            bool isSuggestedSell = false)
        {
            CategoryId = categoryId;
            ProductName = productName;
            Mode = mode;
            IsSuggestedSell = isSuggestedSell;
        }

        public TacosParameters(
            string productId,
            string comboBundleId,
            long orderComboBundleId,
            string productName,
            string specialInstructions,
            TacosMode mode = TacosMode.Default,
            bool isSuggestedSell = false)
        {
            // This overload stores the product id under CategoryId, so readers get the product id
            // from that property.
            CategoryId = productId;
            ComboBundleId = comboBundleId;
            OrderComboBundleId = orderComboBundleId;
            ProductName = productName;
            Mode = mode;
            SpecialInstructions = specialInstructions;
            IsSuggestedSell = isSuggestedSell;
        }

        /// <summary>
        /// Always marks a suggested sell and never sets Mode, so its getter returns the
        /// TacosMode.Default it passes as fallback.
        /// </summary>
        public TacosParameters(string categoryId, string sizeId, string productName = "")
        {
            CategoryId = categoryId;
            SizeId = sizeId;
            ProductName = productName;
            IsSuggestedSell = true;
        }

        public string CategoryId
        {
            // Each getter passes the value to fall back on when nothing was stored: null for
            // strings, 0 for OrderComboBundleId, TacosMode.Default for Mode and false for
            // IsSuggestedSell.
            get => Bundle.GetString(null);
            private set => Bundle.SetString(value);
        }
        
        public string ComboBundleId
        {
            get => Bundle.GetString(null);
            private set => Bundle.SetString(value);
        }

        public long OrderComboBundleId
        {
            get => Bundle.GetLong(0);
            private set => Bundle.SetLong(value);
        }

        public TacosMode Mode
        {
            get => Bundle.GetEnum(TacosMode.Default);
            private set => Bundle.SetEnum(value);
        }

        public string ProductName
        {
            get => Bundle.GetString(null);
            private set => Bundle.SetString(value);
        }

        public string SpecialInstructions
        {
            get => Bundle.GetString(null);
            private set => Bundle.SetString(value);
        }

        public string SizeId
        {
            get => Bundle.GetString(null);
            private set => Bundle.SetString(value);
        }

        public bool IsSuggestedSell
        {
            get => Bundle.GetBool(false);
            private set => Bundle.SetBool(value);
        }
    }
}
