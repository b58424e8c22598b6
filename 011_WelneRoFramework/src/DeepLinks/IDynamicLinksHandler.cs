/*
 * Contract for handling dynamic links in an activity that is also a navigation view.
 */
using AndroidX.AppCompat.App;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using System.Threading.Tasks;

namespace WelneRo.Framework.DeepLinks
{
    public interface IDynamicLinksHandler
    {
        Task<bool> TryHandleAsync<TActivity>(TActivity activity)
            where TActivity : AppCompatActivity, INavigationView<ILifecycleViewModel>;

        /// <summary>
        /// Answers synchronously, unlike the awaited handler above.
        /// </summary>
        public bool IsAppLaunchedByPassedDynamicLink(AppCompatActivity activity);
    }
}
