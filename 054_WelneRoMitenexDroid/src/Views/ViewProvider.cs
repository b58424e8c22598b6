/*
 * Returns the current activity from the CrossCurrentActivity plugin as a FragmentActivity. It
 * throws InvalidOperationException when there is no current activity or it is not a
 * FragmentActivity.
 */
using Android.App;
using AndroidX.AppCompat.App;
using System;
using AndroidX.Fragment.App;
using Plugin.CurrentActivity;

namespace WelneRo.Mitenex.Droid.Views
{
    public static class ViewProvider
    {
        public static FragmentActivity GetCurrentActivity()
        {
            var activity = CrossCurrentActivity.Current.Activity as FragmentActivity;

            if (activity is not null)
            {
                return activity;
            }

            throw new InvalidOperationException("'ViewProvider' works only with activities derived from the 'FragmentActivity'.");
        }
    }
}
