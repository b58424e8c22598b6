/*
 * Location selection mode, Default or QuickSelection, which is passed to
 * ISelectLocationInteractor.Initialize.
 */
namespace WelneRo.Framework.Presentation.Views.Locations
{
    public enum LocationSelectOptions
    {
        Default,

        QuickSelection
    }
}
