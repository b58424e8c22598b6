/*
 * Declares action bar controls for an activity. The binding extensions forward bound bool values
 * to the last two methods.
 */
namespace WelneRo.ZalnoRel.Droid.Views.Base
{
    public interface IActivityWithActionBar
    {
        void ShowDefaultActionBar();

        void ShowOpacityActionBar();

        void ShowActionBar();

        void HideActionBar();

        void SetActionBarVisibility(bool visible);

        void ShowActionBarOverContent(bool actionBarOverContent);
    }
}
