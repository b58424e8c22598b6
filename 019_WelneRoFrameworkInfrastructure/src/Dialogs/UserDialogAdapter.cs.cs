/*
 * Shows alerts, confirmations and two-option flyouts on Android by handing each request, with a
 * fragment manager, to one shared UserDialog created in the constructor. Most methods take the
 * fragment manager from whatever activity the provider reports as current. The view-model overload
 * of the two-option flyout first tries the fragment manager of the navigation view tied to that
 * view model. If none is found, it falls back to the current activity. Confirmation and option
 * results come back from UserDialog unchanged.
 */
using System;
using System.Threading.Tasks;
using AndroidX.Fragment.App;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using WelneRo.Framework;
using WelneRo.Framework.Views.Dialogs;

namespace WelneRo.Framework.Infrastructure.Dialogs
{
    internal class UserDialogAdapter : IUserDialog
    {
        private readonly IActivityProvider _activityProvider;
        /// <summary>
        /// Created once and reused by every call; each call supplies its own fragment manager.
        /// </summary>
        private readonly UserDialog _userDialog;

        internal UserDialogAdapter(IActivityProvider activityProvider)
        {
            _activityProvider = activityProvider;

            _userDialog = new UserDialog();
        }

        public async Task ShowAlertAsync(string title, string message, string accept)
        {
            // The fragment manager is looked up on every call rather than cached, so the dialog
            // attaches to whichever activity is current at that moment.
            FragmentManager fragmentManager = _activityProvider.GetCurrent().SupportFragmentManager;

            await _userDialog.ShowAlertAsync(fragmentManager, title, message, accept);
        }

        public async Task ShowAlertFlyoutAsync(string title, string message, string accept)
        {
            FragmentManager fragmentManager = _activityProvider.GetCurrent().SupportFragmentManager;

            await _userDialog.ShowAlertFlyoutAsync(fragmentManager, title, message, accept);
        }

        public async Task<bool> ShowConfirmationAsync(string title, string message, string accept, string cancel)
        {
            FragmentManager fragmentManager = _activityProvider.GetCurrent().SupportFragmentManager;

            return await _userDialog.ShowConfirmationAsync(fragmentManager, title, message, accept, cancel);
        }

        public async Task<bool> ShowConfirmationFlyoutAsync(string title, string message, string accept, string cancel, string warning = null)
        {
            FragmentManager fragmentManager = _activityProvider.GetCurrent().SupportFragmentManager;

            return await _userDialog.ShowConfirmationFlyoutAsync(fragmentManager, title, message, accept, cancel, warning);
        }

        public async Task<int> ShowTwoOptionsFlyoutAsync(string title, string message, string option1, string option2, string warning = null)
        {
            // Unlike the alert and confirmation methods, this overload rejects null text up front
            // with ArgumentNullException; warning may still be null.
            if (title == null)
            {
                throw new ArgumentNullException(nameof(title));
            }

            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            if (option1 == null)
            {
                throw new ArgumentNullException(nameof(option1));
            }

            if (option2 == null)
            {
                throw new ArgumentNullException(nameof(option2));
            }

            FragmentManager fragmentManager = _activityProvider.GetCurrent().SupportFragmentManager;
            return await _userDialog.ShowTwoOptionsFlyoutAsync(fragmentManager, title, message, option1, option2, warning);
        }

        public async Task<int> ShowTwoOptionsFlyoutAsync(ILifecycleViewModel fromViewModel, string title, string message, string option1, string option2, string warning = null)
        {
            if (fromViewModel == null)
            {
                throw new ArgumentNullException(nameof(fromViewModel));
            }

            if (title == null)
            {
                throw new ArgumentNullException(nameof(title));
            }

            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            if (option1 == null)
            {
                throw new ArgumentNullException(nameof(option1));
            }

            if (option2 == null)
            {
                throw new ArgumentNullException(nameof(option2));
            }

            // Prefers the fragment manager of the view bound to the view model, so the flyout
            // belongs to that screen; a missing view or a null fragment manager drops through to
            // the current-activity overload below.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var navigationView))
            {
                var fragmentManager = navigationView.GetFragmentManager();
                if (fragmentManager != null)
                    return await _userDialog.ShowTwoOptionsFlyoutAsync(fragmentManager, title, message, option1, option2, warning);
            }

            // This fallback checks the already validated strings again, then uses the current
            // activity's fragment manager.
            return await ShowTwoOptionsFlyoutAsync(title, message, option1, option2, warning);
        }
    }
}
