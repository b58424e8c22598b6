/*
 * Swaps onboarding pages into one container and listens for the view model's next-page and skip
 * requests only while the activity is resumed. _pageIndex records the page on screen, so a next
 * request can tell whether another page follows. OnCreate always starts at the first page and
 * replaces whatever the container holds.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Onboarding.Pages;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;

namespace WelneRo.ZalnoRel.Droid.Views.Onboarding
{
    /// <summary>
    /// Hosts the onboarding pages one at a time. A page's next command moves to the following page
    /// and past the last one to the outro; skipping goes straight to the outro.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingActivity : BindableAppCompatActivityBase<OnboardingViewModel>
    {
        /// <summary>
        /// The entries are factories rather than instances, so each ShowPage builds a fresh
        /// fragment. With one entry here, the first next request already leads to the outro.
        /// </summary>
        private readonly Func<AndroidX.Fragment.App.Fragment>[] _pages =
        {
            () => new DietaryRestrictionsFragment(),
        };

        private int _pageIndex;
        private IDisposable _nextPageSubscription;
        private IDisposable _skipSubscription;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_onboarding);
            ShowPage(0);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // ??= prevents a second subscription if OnResume runs while one is still held. OnPause
            // clears the fields, so the next resume subscribes again.
            _nextPageSubscription ??= ViewModel.NextPageInteraction.RequestedWeakSubscribe(NextPage_Requested);
            _skipSubscription ??= ViewModel.SkipOnboardingInteraction.RequestedWeakSubscribe(SkipOnboarding_Requested);
        }

        protected override void OnPause()
        {
            base.OnPause();

            _nextPageSubscription?.Dispose();
            _nextPageSubscription = null;
            _skipSubscription?.Dispose();
            _skipSubscription = null;
        }

        private void ShowPage(int index)
        {
            _pageIndex = index;
            SupportFragmentManager
                .BeginTransaction()
                .Replace(Resource.Id.onboarding_page_container, _pages[index]())
                .Commit();
        }

        private void NextPage_Requested(object sender, EventArgs e)
        {
            // For example, on page 0 of a one-page array, 0 + 1 < 1 is false, so the outro opens
            // instead of an index past the end of the array.
            if (_pageIndex + 1 < _pages.Length)
            {
                ShowPage(_pageIndex + 1);
            }
            else
            {
                ViewModel.NavigateToOnboardingOutro();
            }
        }

        private void SkipOnboarding_Requested(object sender, EventArgs e)
            => ViewModel.NavigateToOnboardingOutro();
    }
}
