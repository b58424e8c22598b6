using System;
using AndroidX.Fragment.App;
using Plugin.CurrentActivity;

namespace WelneRo.BrilaRex.Droid.Navigation
{
    public static class ViewProvider
    {
        /// <summary>
        /// The activity in front, which must be a FragmentActivity; otherwise, or when none is
        /// current, it throws.
        /// </summary>
        public static FragmentActivity GetCurrentActivity()
        {
            if (CrossCurrentActivity.Current.Activity is FragmentActivity activity)
            {
                return activity;
            }

            throw new InvalidOperationException("'ViewProvider' works only with activities derived from the 'FragmentActivity'.");
        }
    }
}
