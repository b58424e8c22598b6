using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard
{
    /// <summary>
    /// What the combo wizard opens on: the combo type, whether a new bundle is created first, the
    /// wizard mode, the bundle item to update and whether the combo is a suggested sell.
    /// </summary>
    public class ComboWizardParameters : Parameters
    {
        public ComboWizardParameters(string comboBundleTypeId,
                                     bool shouldCreateBundle = true,
                                     ComboWizardMode mode = ComboWizardMode.Default,
                                     string updateItemId = null,
                                     bool isSuggestedSell = false)
        {
            ComboBundleTypeId = comboBundleTypeId;
            ShouldCreateBundle = shouldCreateBundle;
            Mode = mode;
            UpdateItemId = updateItemId;
            IsSuggestedSell = isSuggestedSell;
        }

        /// <summary>
        /// Opens the wizard on a bundle that already exists (shown in combo review, or just added from
        /// product details), so none is created; it starts on the bundle item or product given. The
        /// wizard plays no cart animation, so <paramref name="suppressOpenCartAnimation"/> changes nothing.
        /// </summary>
        public ComboWizardParameters(string comboBundleTypeId,
                                     bool isSuggestedSell,
                                     ComboWizardMode mode,
                                     string bundleItemId = null,
                                     bool suppressOpenCartAnimation = false,
                                     string productId = null)
            : this(comboBundleTypeId, false, mode, bundleItemId ?? productId, isSuggestedSell)
        {
        }

        public string ComboBundleTypeId
        {
            get => Bundle.GetString();
            private set => Bundle.SetString(value);
        }

        public bool ShouldCreateBundle
        {
            get => Bundle.GetBool();
            private set => Bundle.SetBool(value);
        }

        public ComboWizardMode Mode
        {
            get => Bundle.GetEnum<ComboWizardMode>();
            private set => Bundle.SetEnum(value);
        }

        public string UpdateItemId
        {
            get => Bundle.GetString();
            private set => Bundle.SetString(value);
        }

        public bool IsSuggestedSell
        {
            get => Bundle.GetBool();
            private set => Bundle.SetBool(value);
        }
    }
}
