/*
 * Lets code await Android animations: each StartAsync overload starts the animator and returns a
 * Task that completes when the animation finishes. An Animator reports through a listener that
 * turns its end and cancel callbacks into the task's outcome. A ViewPropertyAnimator completes the
 * task through an end action instead.
 */
namespace WelneRo.BrilaRex.Droid.Utils
{
    using System;
    using System.Threading.Tasks;

    using Android.Animation;
    using Android.Views;

    using Java.Lang;

    public static class AnimatorExtensions
    {
        public static Task StartAsync(this Animator animator)
        {
            var listener = new TaskAnimationListener();
            animator.AddListener(listener);
            animator.Start();

            return listener.Task;
        }

        public static Task StartAsync(this ViewPropertyAnimator animator)
        {
            TaskAnimationListener? animationListener = new ();
            TaskCompletionSource<bool>? tcs = new ();
            // The end action runs only when the animation ends normally, so canceling a
            // ViewPropertyAnimator leaves this task incomplete.
            Runnable? runnableEnd = new(() => tcs.TrySetResult(true));

            animator.WithEndAction(runnableEnd);
            animator.Start();

            return tcs.Task;
        }

        private class TaskAnimationListener : Java.Lang.Object, Animator.IAnimatorListener
        {
            private readonly TaskCompletionSource<bool> _completionSource;

            public TaskAnimationListener()
            {
                this._completionSource = new TaskCompletionSource<bool>();
            }

            public Task Task => this._completionSource.Task;

            /// <summary>
            /// The Try* calls let whichever of cancel or end arrives first settle the task. A
            /// canceled Animator also reports end, and that later call has no effect, so the task
            /// stays canceled.
            /// </summary>
            public void OnAnimationCancel(Animator animation)
                => this._completionSource.TrySetCanceled();

            public void OnAnimationEnd(Animator animation)
                => this._completionSource.TrySetResult(false);

            public void OnAnimationRepeat(Animator animation)
            {
            }

            public void OnAnimationStart(Animator animation)
            {
            }
        }
    }
}
