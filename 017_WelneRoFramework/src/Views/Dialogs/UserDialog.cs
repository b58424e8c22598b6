/*
 * Shows alert, confirmation and option dialogs and lets callers await the user's response. Every
 * method builds its fragment, dismisses whatever fragment currently holds the shared tag, then
 * shows the new one under that same tag, so each new dialog replaces the previous one.
 * Confirmation methods return a bool and the two-options method an int, each taken from the shown
 * fragment's task.
 */
using AndroidX.Fragment.App;
using System.Threading.Tasks;

namespace WelneRo.Framework.Views.Dialogs
{
    public class UserDialog
    {
        /// <summary>
        /// All dialogs share this tag, which is how DismissPreviousDialog finds the one currently
        /// shown.
        /// </summary>
        const string DialogFragmentTag = "UserDialog";

        public async Task ShowAlertAsync(FragmentManager fragmentManager, string title, string message, string accept)
        {
            var alertDialogFragment = AlertDialogFragment.NewInstance(title, message, accept);

            DismissPreviousDialog(fragmentManager);
            // Awaiting keeps this method's task pending until the alert's own task completes.
            await alertDialogFragment.ShowAsync(fragmentManager, DialogFragmentTag);
        }

        public async Task ShowAlertFlyoutAsync(FragmentManager fragmentManager, string title, string message, string accept)
        {
            var alertFlyoutFragment = AlertFlyoutFragment.NewInstance(title, message, accept);

            DismissPreviousDialog(fragmentManager);
            await alertFlyoutFragment.ShowAsync(fragmentManager, DialogFragmentTag);
        }

        public async Task<bool> ShowConfirmationAsync(FragmentManager fragmentManager, string title, string message, string accept, string cancel)
        {
            var confirmDialogFragment = ConfirmDialogFragment.NewInstance(title, message, accept, cancel);

            DismissPreviousDialog(fragmentManager);
            return await confirmDialogFragment.ShowAsync(fragmentManager, DialogFragmentTag);
        }

        public async Task<bool> ShowConfirmationFlyoutAsync(FragmentManager fragmentManager, string title, string message, string accept, string cancel, string warning)
        {
            var confirmationFlyoutFragment = ConfirmationFlyoutFragment.NewInstance(title, message, accept, cancel, warning);

            DismissPreviousDialog(fragmentManager);
            // For the flyout, true means accept; false covers cancel, back or outside tap, and
            // being replaced by another confirmation flyout.
            return await confirmationFlyoutFragment.ShowAsync(fragmentManager, DialogFragmentTag);
        }

        public async Task<int> ShowTwoOptionsFlyoutAsync(FragmentManager fragmentManager, string title, string message, string option1, string option2, string warning = null)
        {
            // Only this method checks its texts for null; warning may stay null and is passed on
            // unchanged.
            if (title == null) throw new System.ArgumentNullException(nameof(title));
            if (message == null) throw new System.ArgumentNullException(nameof(message));
            if (option1 == null) throw new System.ArgumentNullException(nameof(option1));
            if (option2 == null) throw new System.ArgumentNullException(nameof(option2));

            var twoOptionsFlyoutFragment = TwoOptionsFlyoutFragment.NewInstance(title, message, option1, option2, warning);

            DismissPreviousDialog(fragmentManager);
            return await twoOptionsFlyoutFragment.ShowAsync(fragmentManager, DialogFragmentTag);
        }

        void DismissPreviousDialog(FragmentManager fragmentManager)
        {
            // The cast expects any fragment under this tag to be a DialogFragment; when none is
            // found the null-conditional skips dismissal.
            var dialogFragment = (DialogFragment)fragmentManager.FindFragmentByTag(DialogFragmentTag);
            dialogFragment?.DismissAllowingStateLoss();
        }
    }
}
