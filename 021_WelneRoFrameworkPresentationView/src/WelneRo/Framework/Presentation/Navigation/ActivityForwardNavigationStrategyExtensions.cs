/*
 * Extends FlexiMvvm's activity forward-navigation strategy with two delegates that only add
 * Android intent flags to the target intent. The source view and request code are not used.
 */
using Android.Content;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;

namespace WelneRo.Framework.Presentation.Navigation
{
    public static class ActivityForwardNavigationStrategyExtensions
    {
        public static ActivityForwardNavigationDelegate ClearTop(this ActivityForwardNavigationStrategy strategy)
        {
            return (INavigationView<ILifecycleViewModel> sourceView, Intent targetViewIntent, int requestCode) =>
            {
                // ClearTop reuses an existing instance of the target activity on the stack and
                // finishes the activities above it.
                targetViewIntent.AddFlags(ActivityFlags.ClearTop);
            };
        }

        public static ActivityForwardNavigationDelegate ClearBackstack(this ActivityForwardNavigationStrategy strategy)
        {
            return (INavigationView<ILifecycleViewModel> sourceView, Intent targetViewIntent, int requestCode) =>
            {
                // ClearTask together with NewTask empties the current task before launch, so the
                // target becomes the root and back leaves the app.
                targetViewIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.ClearTask | ActivityFlags.NewTask);
            };
        }
    }
}
