/*
 * Carries the picked size back to the screen that opened the picker. It is stored in the framework
 * bundle like the parameters, so it survives recreation.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectSize
{
    public class SelectSizeResult : Result
    {
        /// <summary>
        /// The parameterless constructor leaves the bundle empty, so the ids read null and the flag
        /// reads false.
        /// </summary>
        public SelectSizeResult()
        {
        }

        /// <summary>
        /// IsMustSelectModifier is handed back from the parameters, so the caller knows to open the
        /// modifier picker next.
        /// </summary>
        public SelectSizeResult(string comboBundleMenuItemId, string selectedSizeId, bool isMustSelectModifier)
        {
            ComboBundleMenuItemId = comboBundleMenuItemId;
            SelectedSizeId = selectedSizeId;
            IsMustSelectModifier = isMustSelectModifier;
        }

        public string ComboBundleMenuItemId
        {
            get => Bundle.GetString(null, nameof(ComboBundleMenuItemId));
            private set => Bundle.SetString(value, nameof(ComboBundleMenuItemId));
        }

        public string SelectedSizeId
        {
            // This is the id of the tapped size, which can differ from the size that was selected
            // on entry.
            get => Bundle.GetString(null, nameof(SelectedSizeId));
            private set => Bundle.SetString(value, nameof(SelectedSizeId));
        }

        public bool IsMustSelectModifier
        {
            get => Bundle.GetBool(false, nameof(IsMustSelectModifier));
            private set => Bundle.SetBool(value, nameof(IsMustSelectModifier));
        }
    }
}
