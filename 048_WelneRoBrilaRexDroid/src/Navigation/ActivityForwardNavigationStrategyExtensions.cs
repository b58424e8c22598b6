/*
 * Gives a forward-navigation delegate that starts the target activity as a fresh task, clearing
 * the old one so Back cannot return to earlier screens.
 */
using Android.Content;
using FlexiMvvm.Navigation;

namespace WelneRo.BrilaRex.Droid.Navigation
{
	public static class ActivityForwardNavigationStrategyExtensions
	{
		public static ActivityForwardNavigationDelegate ClearBackstack(this ActivityForwardNavigationStrategy strategy)
		{
			return new ActivityForwardNavigationDelegate((sourceView, targetViewIntent, requestCode) =>
			{
				targetViewIntent.AddFlags(ActivityFlags.ClearTask | ActivityFlags.ClearTop | ActivityFlags.NewTask);
			});
		}
	}
}
