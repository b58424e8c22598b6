/*
 * Lets a navigation view take an activity result: request code, result code and nullable intent
 * data.
 */
using Android.Content;

namespace WelneRo.ZalnoRel.Droid.Views.Shared
{
    public interface ICustomNavigationView
    {
        void OnActivityResult(int requestCode, int resultCode, Intent? data);
    }
}
