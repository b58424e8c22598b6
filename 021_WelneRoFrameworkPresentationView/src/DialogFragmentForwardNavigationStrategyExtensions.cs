using System.Linq.Expressions;
using AndroidX.Fragment.App;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Extension methods for the <see cref="DialogFragmentForwardNavigationStrategy"/> class.
    /// </summary>
    public static class DialogFragmentForwardNavigationStrategyExtensions
    {
        /// <summary>
        /// Sets a forward delegate that navigate to the <see cref="DialogFragment"/> allowing state loss.
        /// </summary>
        /// <returns>The <see cref="DialogFragmentForwardNavigationDelegate"/> value that was initialized using
        /// the lambda expression.</returns>
        public static DialogFragmentForwardNavigationDelegate CommitAllowingStateLoss(this DialogFragmentForwardNavigationStrategy dialogFragment) =>
            (sourceView, sourceViewFragmentManager, targetView) => sourceViewFragmentManager
                .BeginTransaction()
                .Add(targetView, "Dialog")
                .CommitAllowingStateLoss();
    }
}
