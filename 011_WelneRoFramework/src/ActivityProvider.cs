/*
 * Returns the activity tracked by the CurrentActivity plugin, but only when it is a
 * FragmentActivity, and throws otherwise.
 */
using AndroidX.Fragment.App;
using Plugin.CurrentActivity;
using System;

namespace WelneRo.Framework
{
    public sealed class ActivityProvider : IActivityProvider
    {
        public FragmentActivity GetCurrent()
        {
            if (CrossCurrentActivity.Current.Activity is FragmentActivity fragmentActivity)
            {
                return fragmentActivity;
            }

            // A null current activity also fails the pattern match above, so it reaches this throw
            // too.
            throw new InvalidOperationException(
                $"'{nameof(ActivityProvider)}' works only with activities derived from the 'FragmentActivity'.");
        }
    }
}
