/*
 * Carries the map screen's one option, whether any store may be selected, stored in the parameters
 * bundle.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    public class MapViewModelParameters : Parameters
    {
        public bool CanSelectAllStore
        {
            get => Bundle.GetBool();
            set => Bundle.SetBool(value);
        }
    }
}
