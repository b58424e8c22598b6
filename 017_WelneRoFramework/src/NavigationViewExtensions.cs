using AndroidX.Fragment.App;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;

namespace WelneRo.Framework
{
    public static class NavigationViewExtensions
    {
        /// <summary>
        /// The fragment manager a dialog for this screen goes into: an activity's own, or the one
        /// a fragment is added to. Null when the view is neither, or a fragment not yet added.
        /// </summary>
        public static FragmentManager GetFragmentManager(this INavigationView<ILifecycleViewModel> navigationView)
        {
            return navigationView switch
            {
                FragmentActivity activity => activity.SupportFragmentManager,
                Fragment fragment => fragment.FragmentManager,
                _ => null
            };
        }
    }
}
