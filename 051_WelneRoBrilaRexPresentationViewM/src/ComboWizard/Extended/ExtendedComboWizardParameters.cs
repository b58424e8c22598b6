/*
 * Start parameters for the extended combo wizard, which add nothing to ComboWizardParameters.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Extended
{
    public class ExtendedComboWizardParameters : ComboWizardParameters
    {
        /// <summary>
        /// Every argument goes to the base unchanged; the defaults create a bundle in Default mode
        /// and are not a suggested sell.
        /// </summary>
        public ExtendedComboWizardParameters(string comboBundleId, bool shouldCreateBundle = true,
            ComboWizardMode mode = ComboWizardMode.Default, string updateItemId = null, bool isSuggestedSell = false) :
            base(comboBundleId, shouldCreateBundle, mode, updateItemId, isSuggestedSell)
        {
        }
    }
}
