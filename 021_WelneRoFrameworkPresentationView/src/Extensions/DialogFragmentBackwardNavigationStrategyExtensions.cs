using AndroidX.Fragment.App;
using FlexiMvvm.Navigation;

namespace WelneRo.Framework.Presentation.Views.Extensions
{
    /// <summary>
    /// Extension methods for the <see cref="DialogFragmentBackwardNavigationStrategy"/> class.
    /// </summary>
    public static class DialogFragmentBackwardNavigationStrategyExtensions
    {
        /// <summary>
        /// Sets a backward delegate that navigate from the <see cref="DialogFragment"/> allowing state loss.
        /// </summary>
        /// <returns>The <see cref="DialogFragmentBackwardNavigationDelegate"/> value that was initialized using
        /// the lambda expression.</returns>
        public static DialogFragmentBackwardNavigationDelegate DismissAllowingStateLoss(this DialogFragmentBackwardNavigationStrategy dialogFragment) =>
           (sourceView) => sourceView.DismissAllowingStateLoss();
    }
}
