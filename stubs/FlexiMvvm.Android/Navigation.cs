// Stand-in for FlexiMvvm's Android part (FlexiMvvm.Navigation):
// finds the view that shows a view model, starts activities and shows dialog fragments from it, and
// carries results back. Written from the project's calls.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.App;
using Result = FlexiMvvm.ViewModels.Result;
using Android.Content;
using AndroidX.Fragment.App;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;

namespace FlexiMvvm.Navigation
{
    /// <summary>Which view shows which view model (kept weakly on both sides).</summary>
    public static class NavigationViewProvider
    {
        private static readonly ConditionalWeakTable<object, WeakReference<object>> Views = new ConditionalWeakTable<object, WeakReference<object>>();

        internal static void Register(object viewModel, object view)
        {
            Views.AddOrUpdate(viewModel, new WeakReference<object>(view));
        }

        private static object Find(object viewModel)
            => viewModel != null && Views.TryGetValue(viewModel, out var reference) && reference.TryGetTarget(out var view) ? view : null;

        public static bool TryGetView<TViewModel>(TViewModel viewModel, out INavigationView<TViewModel> view)
            where TViewModel : class, ILifecycleViewModel
        {
            view = Find(viewModel) as INavigationView<TViewModel>;
            return view != null;
        }

        public static bool TryGetView<TResult>(ILifecycleViewModelWithResult<TResult> viewModel, out INavigationView<ILifecycleViewModelWithResult<TResult>> view)
            where TResult : Result
        {
            view = Find(viewModel) as INavigationView<ILifecycleViewModelWithResult<TResult>>;
            return view != null;
        }

        /// <summary>The view showing <paramref name="viewModel"/>; throws InvalidOperationException when none does.</summary>
        public static INavigationView<TViewModel> Get<TViewModel>(TViewModel viewModel)
            where TViewModel : class, ILifecycleViewModel
            => TryGetView(viewModel, out var view) ? view : throw new InvalidOperationException($"No view shows {viewModel?.GetType().Name}.");

        public static bool TryGetActivity<TActivity>(ILifecycleViewModel viewModel, out TActivity activity)
            where TActivity : Activity
        {
            activity = Find(viewModel) as TActivity;
            return activity != null;
        }

        public static bool TryGetActivity<TViewModel, TActivity>(TViewModel viewModel, out TActivity activity)
            where TViewModel : ILifecycleViewModel
            where TActivity : Activity
        {
            activity = Find(viewModel) as TActivity;
            return activity != null;
        }

        public static bool TryGetFragment<TFragment>(ILifecycleViewModel viewModel, out TFragment fragment)
            where TFragment : Fragment
        {
            fragment = Find(viewModel) as TFragment;
            return fragment != null;
        }

        public static bool TryGetDialogFragment<TDialogFragment>(ILifecycleViewModel viewModel, out TDialogFragment dialogFragment)
            where TDialogFragment : DialogFragment
        {
            dialogFragment = Find(viewModel) as TDialogFragment;
            return dialogFragment != null;
        }
    }

    public delegate void ActivityForwardNavigationDelegate(INavigationView<ILifecycleViewModel> sourceView, Intent targetViewIntent, int requestCode);

    public delegate void ActivityBackwardNavigationDelegate(Activity sourceView);

    public delegate void DialogFragmentForwardNavigationDelegate(INavigationView<ILifecycleViewModel> sourceView, FragmentManager sourceViewFragmentManager, DialogFragment targetView);

    public delegate void DialogFragmentBackwardNavigationDelegate(DialogFragment sourceView);

    public sealed class ActivityForwardNavigationStrategy
    {
        /// <summary>Starts the target activity (for a result when a request code is given).</summary>
        public ActivityForwardNavigationDelegate StartActivity()
            => (sourceView, intent, requestCode) =>
            {
                var activity = sourceView.GetActivity();
                if (requestCode == NavigationService.NoRequestCode)
                {
                    activity.StartActivity(intent);
                }
                else
                {
                    activity.StartActivityForResult(intent, requestCode);
                }
            };

        /// <summary>Runs the given steps in order.</summary>
        public ActivityForwardNavigationDelegate Composite(params ActivityForwardNavigationDelegate[] delegates)
            => (sourceView, intent, requestCode) =>
            {
                foreach (var step in delegates)
                {
                    step(sourceView, intent, requestCode);
                }
            };
    }

    /// <summary>
    /// This class is empty here, so it offers no delegate to pick. FlexiMvvm's dialog fragment
    /// strategies give navigation delegates like the ones declared above, the same way
    /// ActivityForwardNavigationStrategy gives StartActivity.
    /// </summary>
    public sealed class DialogFragmentForwardNavigationStrategy
    {
    }

    /// <summary>
    /// This class is empty here too, so no backward delegate for a dialog fragment can be picked.
    /// FlexiMvvm's strategy provides one.
    /// </summary>
    public sealed class DialogFragmentBackwardNavigationStrategy
    {
    }

    public static class ActivityNavigationStrategy
    {
        public static ActivityForwardNavigationStrategy Forward { get; } = new ActivityForwardNavigationStrategy();
    }

    public static class DialogFragmentNavigationStrategy
    {
        public static DialogFragmentForwardNavigationStrategy Forward { get; } = new DialogFragmentForwardNavigationStrategy();

        public static DialogFragmentBackwardNavigationStrategy Backward { get; } = new DialogFragmentBackwardNavigationStrategy();
    }

    /// <summary>Request codes of one view: a result delivered under a code from here goes to that view.</summary>
    public sealed class RequestCode
    {
        private readonly object _view;

        internal RequestCode(object view)
        {
            _view = view;
        }

        public int GetFor<TResultMapper>()
            => NavigationService.RequestCodeFor(_view, typeof(TResultMapper).GetGenericArguments()[0]);
    }

    /// <summary>Reads a result of the given type back from the intent it travels in.</summary>
    public class DefaultResultMapper<TResult>
        where TResult : Result
    {
    }

    public static class NavigationViewExtensions
    {
        /// <summary>Runs the action that fits the view: <paramref name="activityAction"/> for an activity, <paramref name="fragmentAction"/> for a fragment.</summary>
        public static void As(this INavigationView<ILifecycleViewModel> view, Action<FragmentActivity> activityAction, Action<Fragment> fragmentAction)
        {
            switch (view)
            {
                case FragmentActivity activity:
                    activityAction(activity);
                    break;
                case Fragment fragment:
                    fragmentAction(fragment);
                    break;
                default:
                    throw new ArgumentException($"{view?.GetType().Name} is neither an activity nor a fragment.", nameof(view));
            }
        }

        /// <summary>The activity of a view: the activity itself, or the one a fragment is in.</summary>
        public static FragmentActivity GetActivity(this INavigationView<ILifecycleViewModel> view)
            => view switch
            {
                FragmentActivity activity => activity,
                Fragment fragment => fragment.RequireActivity(),
                _ => throw new ArgumentException($"{view?.GetType().Name} is neither an activity nor a fragment.", nameof(view))
            };
    }

    /// <summary>
    /// Navigation between the bindable views: starts activities (with parameters, for a result), shows
    /// dialog fragments and goes back with results. Results of activities come back through
    /// <c>OnActivityResult</c> (the host delivers them); results of dialog fragments are handed to the view
    /// that opened them.
    /// </summary>
    public class NavigationService
    {
        internal const int NoRequestCode = -1;
        private static readonly ConditionalWeakTable<object, INavigationView<ILifecycleViewModelWithResultHandler>> DialogResultTargets = new ConditionalWeakTable<object, INavigationView<ILifecycleViewModelWithResultHandler>>();
        private static readonly Dictionary<int, (WeakReference<object> View, Type ResultType)> ActivityResultTargets = new Dictionary<int, (WeakReference<object>, Type)>();
        private static int _nextRequestCode = 1000;

        public void NavigateToActivity<TActivity>(INavigationView<ILifecycleViewModel> fromView, ActivityForwardNavigationDelegate forwardNavigationDelegate = null)
            where TActivity : Activity
            => Start(fromView, NewIntent<TActivity>(fromView), NoRequestCode, forwardNavigationDelegate);

        public void NavigateToActivity<TActivity, TParameters>(INavigationView<ILifecycleViewModel> fromView, TParameters parameters, ActivityForwardNavigationDelegate forwardNavigationDelegate = null)
            where TActivity : Activity
            where TParameters : Parameters
        {
            var intent = NewIntent<TActivity>(fromView);
            if (parameters != null)
            {
                intent.PutParameters(parameters);
            }

            Start(fromView, intent, NoRequestCode, forwardNavigationDelegate);
        }

        public void NavigateToActivityForResult<TActivity, TResult>(INavigationView<ILifecycleViewModelWithResultHandler> fromView, ActivityForwardNavigationDelegate forwardNavigationDelegate = null)
            where TActivity : Activity
            where TResult : Result
            => Start(fromView, NewIntent<TActivity>(fromView), RequestCodeFor(fromView, typeof(TResult)), forwardNavigationDelegate);

        public void NavigateToActivityForResult<TActivity, TParameters, TResult>(INavigationView<ILifecycleViewModelWithResultHandler> fromView, TParameters parameters, ActivityForwardNavigationDelegate forwardNavigationDelegate = null)
            where TActivity : Activity
            where TParameters : Parameters
            where TResult : Result
        {
            var intent = NewIntent<TActivity>(fromView);
            if (parameters != null)
            {
                intent.PutParameters(parameters);
            }

            Start(fromView, intent, RequestCodeFor(fromView, typeof(TResult)), forwardNavigationDelegate);
        }

        /// <summary>The shorter names the brand apps call the activity starts by.</summary>
        public void Navigate<TActivity>(INavigationView<ILifecycleViewModel> fromView)
            where TActivity : Activity
            => NavigateToActivity<TActivity>(fromView);

        public void Navigate<TActivity, TParameters>(INavigationView<ILifecycleViewModel> fromView, TParameters parameters)
            where TActivity : Activity
            where TParameters : Parameters
            => NavigateToActivity<TActivity, TParameters>(fromView, parameters);

        public void NavigateForResult<TActivity, TResult>(INavigationView<ILifecycleViewModelWithResultHandler> fromView)
            where TActivity : Activity
            where TResult : Result
            => NavigateToActivityForResult<TActivity, TResult>(fromView);

        public void NavigateForResult<TActivity, TParameters, TResult>(INavigationView<ILifecycleViewModelWithResultHandler> fromView, TParameters parameters)
            where TActivity : Activity
            where TParameters : Parameters
            where TResult : Result
            => NavigateToActivityForResult<TActivity, TParameters, TResult>(fromView, parameters);

        public void NavigateToDialogFragment(INavigationView<ILifecycleViewModel> fromView, DialogFragment dialogFragment, string tag = null)
        {
            if (dialogFragment == null)
            {
                throw new ArgumentNullException(nameof(dialogFragment));
            }

            dialogFragment.Show(fromView.GetActivity().SupportFragmentManager, tag ?? dialogFragment.GetType().Name);
        }

        public void NavigateToDialogFragment<TDialogFragment>(INavigationView<ILifecycleViewModel> fromView, TDialogFragment dialogFragment, string tag = null)
            where TDialogFragment : DialogFragment
            => NavigateToDialogFragment(fromView, (DialogFragment)dialogFragment, tag);

        public void NavigateToDialogFragmentForResult<TDialogFragment, TResult>(INavigationView<ILifecycleViewModelWithResultHandler> fromView, TDialogFragment dialogFragment, string tag = null)
            where TDialogFragment : DialogFragment
            where TResult : Result
        {
            if (dialogFragment == null)
            {
                throw new ArgumentNullException(nameof(dialogFragment));
            }

            DialogResultTargets.AddOrUpdate(dialogFragment, fromView);
            dialogFragment.Show(fromView.GetActivity().SupportFragmentManager, tag ?? dialogFragment.GetType().Name);
        }

        public void NavigateBack(INavigationView<ILifecycleViewModel> fromView, ActivityBackwardNavigationDelegate activityBackwardNavigationDelegate = null)
        {
            switch (fromView)
            {
                case DialogFragment dialogFragment:
                    DeliverDialogResult(dialogFragment, ResultCode.Canceled, null);
                    dialogFragment.Dismiss();
                    break;
                case Fragment fragment:
                    fragment.ParentFragmentManager?.PopBackStack();
                    break;
                case Activity activity:
                    if (activityBackwardNavigationDelegate != null)
                    {
                        activityBackwardNavigationDelegate(activity);
                    }
                    else
                    {
                        activity.SetResult(Android.App.Result.Canceled);
                        activity.Finish();
                    }

                    break;
            }
        }

        public void NavigateBack<TResult>(INavigationView<ILifecycleViewModelWithResult<TResult>> fromView, ResultCode resultCode, TResult result, ActivityBackwardNavigationDelegate activityBackwardNavigationDelegate = null)
            where TResult : Result
        {
            switch (fromView)
            {
                case DialogFragment dialogFragment:
                    DeliverDialogResult(dialogFragment, resultCode, result);
                    dialogFragment.Dismiss();
                    break;
                case Fragment fragment:
                    fragment.ParentFragmentManager?.PopBackStack();
                    break;
                case Activity activity:
                    var data = new Intent();
                    if (result != null)
                    {
                        data.PutResult(result);
                    }

                    activity.SetResult(resultCode == ResultCode.Ok ? Android.App.Result.Ok : Android.App.Result.Canceled, data);
                    if (activityBackwardNavigationDelegate != null)
                    {
                        activityBackwardNavigationDelegate(activity);
                    }
                    else
                    {
                        activity.Finish();
                    }

                    break;
            }
        }

        /// <summary>Hands an activity result to the view that asked for it (an activity, or a fragment in it).</summary>
        internal static void DeliverActivityResult(object receivingView, object viewModel, int requestCode, Android.App.Result resultCode, Intent data)
        {
            object target = null;
            Type resultType = null;
            lock (ActivityResultTargets)
            {
                if (ActivityResultTargets.TryGetValue(requestCode, out var entry))
                {
                    entry.View.TryGetTarget(out target);
                    resultType = entry.ResultType;
                    ActivityResultTargets.Remove(requestCode);
                }
            }

            var handler = ((target as INavigationView<ILifecycleViewModel>)?.ViewModel ?? viewModel) as ILifecycleViewModelWithResultHandler;
            handler?.HandleResult(resultCode == Android.App.Result.Ok ? ResultCode.Ok : ResultCode.Canceled, data.GetResult(resultType));
        }

        private static void DeliverDialogResult(DialogFragment dialogFragment, ResultCode resultCode, Result result)
        {
            if (DialogResultTargets.TryGetValue(dialogFragment, out var target))
            {
                DialogResultTargets.Remove(dialogFragment);
                target.ViewModel?.HandleResult(resultCode, result);
            }
        }

        internal static int RequestCodeFor(object view, Type resultType)
        {
            lock (ActivityResultTargets)
            {
                var code = _nextRequestCode++;
                ActivityResultTargets[code] = (new WeakReference<object>(view), resultType);
                return code;
            }
        }

        private static Intent NewIntent<TActivity>(INavigationView<ILifecycleViewModel> fromView)
            where TActivity : Activity
            => new Intent(fromView.GetActivity(), typeof(TActivity));

        private static void Start(INavigationView<ILifecycleViewModel> fromView, Intent intent, int requestCode, ActivityForwardNavigationDelegate forwardNavigationDelegate)
        {
            (forwardNavigationDelegate ?? ActivityNavigationStrategy.Forward.StartActivity())(fromView, intent, requestCode);
        }
    }
}
