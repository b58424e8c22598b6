/*
 * Declares the contract for an activity that can show a fragment, optionally recorded on the back
 * stack.
 */
using AndroidX.Fragment.App;

namespace WelneRo.Framework.Presentation.Views
{
    public interface IFragmentActivity
    {
        void SetContent(Fragment fragment, bool addToBackStack, string backStackEntryName = null);
    }
}
