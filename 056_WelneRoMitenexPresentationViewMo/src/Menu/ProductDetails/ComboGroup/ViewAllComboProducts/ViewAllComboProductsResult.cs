/*
 * The result that the view-all combo products screen sends back, naming the combo menu item, the
 * chosen item id, a modifier type and the kind of choice. Each value is stored in the inherited
 * Bundle under its property name. ExtraComboBundleInteractor.HandleResult reads ResultType to
 * route the result to a size, modifier or single-item selection.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup.ViewAllComboProducts
{
    public class ViewAllComboProductsResult : Result
    {
        /// <summary>
        /// With the parameterless constructor nothing is stored, so each getter returns its
        /// fallback value.
        /// </summary>
        public ViewAllComboProductsResult():base()
        {

        }

        public ViewAllComboProductsResult(string comboBundleItemId, string selectedItemId, ModifierType modifierType, ViewAllComboProductsResultType resultType)
        {
            ComboBundleMenuItemId = comboBundleItemId;
            SelectedItemId = selectedItemId;
            ModifierType = modifierType;
            ResultType = resultType;
        }

        public string ComboBundleMenuItemId
        {
            get => Bundle.GetString(null, nameof(ComboBundleMenuItemId));
            private set => Bundle.SetString(value, nameof(ComboBundleMenuItemId));
        }

        public string SelectedItemId
        {
            get => Bundle.GetString(null, nameof(SelectedItemId));
            private set => Bundle.SetString(value, nameof(SelectedItemId));
        }

        public ModifierType ModifierType
        {
            // The enum is stored as an int, so a missing entry reads back as 0 cast to
            // ModifierType.
            get => (ModifierType)Bundle.GetInt(0, nameof(ModifierType));
            private set => Bundle.SetInt((int)value, nameof(ModifierType));
        }

        public ViewAllComboProductsResultType ResultType
        {
            // A missing entry reads back as Size, so an empty result goes to the size branch of
            // HandleResult.
            get => Bundle.GetEnum(ViewAllComboProductsResultType.Size, nameof(ResultType));
            private set => Bundle.SetEnum(value, nameof(ResultType));
        }
    }
}
