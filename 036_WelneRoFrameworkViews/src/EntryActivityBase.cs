/*
 * Base entry activity that, on creation, first lets an optional dynamic-link handler take over. If
 * the activity was only brought back to the front, it closes itself; otherwise it asks the view
 * model to navigate to the initial screen. The handler only takes part if AddDynamicLinksHandler
 * is called before OnCreate runs.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using WelneRo.Framework.DeepLinks;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Represents the base activity of Entry flow.
    /// </summary>
    /// <typeparam name="TEntryViewModel">The type of the view model.</typeparam>
    public abstract class EntryActivityBase<TEntryViewModel> : FrameworkAppCompatActivityBase<TEntryViewModel, FlexiMvvm.ViewModels.EmptyParameters>
        where TEntryViewModel : EntryViewModelBase
    {
        private IDynamicLinksHandler? _dynamicLinksHandler;

        /// <summary>
        /// Adds the <see cref="IDynamicLinksHandler"/> instance.
        /// </summary>
        /// <param name="dynamicLinksHandler">The dynamic links handler.</param>
        /// <exception cref="ArgumentNullException">dynamicLinksHandler</exception>
        public void AddDynamicLinksHandler(IDynamicLinksHandler dynamicLinksHandler)
        {
            if (dynamicLinksHandler is null)
            {
                throw new System.ArgumentNullException(nameof(dynamicLinksHandler));
            }

            _dynamicLinksHandler = dynamicLinksHandler;
        }

        /// <inheritdoc/>
        protected override async void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            IgnoreViewAnalyticsTracking = true;

            if (_dynamicLinksHandler != null)
            {
                // ConfigureAwait(true) resumes the rest of OnCreate on the captured UI context; a
                // handled link ends startup here.
                bool isHandled = await _dynamicLinksHandler.TryHandleAsync(this).ConfigureAwait(true);

                if (isHandled)
                {
                    return;
                }
            }

            // An intent flagged BroughtToFront means an existing task was reopened, so this
            // activity finishes instead of navigating again.
            if (Intent?.Flags.HasFlag(ActivityFlags.BroughtToFront) ?? false)
            {
                Finish();

                return;
            }

            // The splash screen is skipped only when a handler exists and returns true; with no
            // handler, null != true yields true, so the splash is shown.
            bool shouldShowSplashScreen = _dynamicLinksHandler?.IsAppLaunchedByPassedDynamicLink(this) != true;

            ViewModel.NavigateToInitialScreenCommand.Execute(shouldShowSplashScreen);
        }
    }
}
