/*
 * Opens MainActivity from a deep link as the root of a fresh task, passing optional view-model
 * parameters in the intent.
 */
using Android.App;
using Android.Content;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Views.Main;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;

namespace WelneRo.ZalnoRel.Droid.Navigation
{
    public class DeepLinksNavigationService : NavigationService, IDeepLinksNavigationService
    {
        #region Public methods

        public void NavigateToMain(MainViewModelParameters parameters)
        {
            StartActivityWithoutBackstack<MainActivity>(parameters);
        }

        #endregion

        #region Private methods

        private void StartActivityWithoutBackstack<TActivity>(Parameters parameters = null) where TActivity : Activity
        {
            var intent = new Intent(Android.App.Application.Context, typeof(TActivity));
            // ClearTask with NewTask drops every activity of the existing task so the target
            // becomes the root. NewTask is also needed because the intent is started from the
            // application context, not from an activity.
            intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.ClearTask | ActivityFlags.SingleTop | ActivityFlags.NewTask);

            // Null is the default, and in that case the intent carries no parameters.
            if (parameters is not null)
            {
                intent.PutParameters(parameters);
            }

            Android.App.Application.Context.StartActivity(intent);
        }

        #endregion
    }
}
