/*
 * Navigation parameters for the view-all combo products screen, carrying a bundle id and a combo
 * group title. Both values are stored in the inherited Bundle, keyed by their property names,
 * rather than in fields.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup.ViewAllComboProducts
{
    public class ViewAllComboProductsParameters : Parameters
    {
        public ViewAllComboProductsParameters(string bundleId, string comboGroupTitle)
        {
            BundleId = bundleId;
            ComboGroupTitle = comboGroupTitle;
        }

        public string BundleId
        {
            get => Bundle.GetString(null, nameof(BundleId));
            private set => Bundle.SetString(value, nameof(BundleId));
        }

        public string ComboGroupTitle
        {
            get => Bundle.GetString(null, nameof(ComboGroupTitle));
            private set => Bundle.SetString(value, nameof(ComboGroupTitle));
        }
    }
}
