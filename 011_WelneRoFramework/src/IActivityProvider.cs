/*
 * Contract for getting the current activity as a FragmentActivity.
 */
using AndroidX.Fragment.App;

namespace WelneRo.Framework
{
    public interface IActivityProvider
    {
        public FragmentActivity GetCurrent();
    }
}
