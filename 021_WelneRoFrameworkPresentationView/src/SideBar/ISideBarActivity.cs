/*
 * Adds commands to open and close a menu to the fragment-hosting activity contract.
 */
namespace WelneRo.Framework.Presentation.Views.SideBar
{
    public interface ISideBarActivity : IFragmentActivity
    {
        void OpenMenu();
        void CloseMenu();
    }
}
