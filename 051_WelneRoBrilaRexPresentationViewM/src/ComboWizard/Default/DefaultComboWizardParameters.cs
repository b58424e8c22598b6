/*
 * Default-wizard parameters pass every argument straight to ComboWizardParameters, adding no state
 * of their own.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Default
{
    public class DefaultComboWizardParameters : ComboWizardParameters
    {
        /// <summary>
        /// If omitted, the defaults create a bundle, use Default mode, carry no update item id and
        /// mark the sale as not suggested.
        /// </summary>
        public DefaultComboWizardParameters(string comboBundleId,
                                            bool shouldCreateBundle = true,
                                            ComboWizardMode mode = ComboWizardMode.Default,
                                            string updateItemId = null,
                                            bool isSuggestedSell = false)
            : base(comboBundleId, shouldCreateBundle, mode, updateItemId, isSuggestedSell)
        {
        }
    }
}
