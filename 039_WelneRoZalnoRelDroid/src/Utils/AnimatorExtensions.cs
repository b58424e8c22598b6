/*
 * Turns Android animations into awaitable tasks. The Animator overload hooks a listener whose
 * completion source finishes when the animation ends or is canceled. The ViewPropertyAnimator
 * overload instead registers an end action that completes its own source with true. Each call
 * attaches its hook before calling Start, so a completion cannot slip past unobserved.
 */
using System;
using System.Threading.Tasks;
using Android.Animation;
using Android.Views;

namespace WelneRo.ZalnoRel.Droid.Utils
{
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
            var listener = new TaskAnimationListener();
            var completionSource = new TaskCompletionSource<bool>();
            var runnable = new Java.Lang.Runnable(() => { completionSource.TrySetResult(true); });
            animator.WithEndAction(runnable);
            animator.Start();
            return completionSource.Task;
        }

        /// <summary>
        /// Android calls OnAnimationCancel and then OnAnimationEnd for a canceled animation. Only
        /// the first TrySet call takes effect, so awaiting a canceled animation throws
        /// TaskCanceledException instead of completing normally.
        /// </summary>
        private class TaskAnimationListener : Java.Lang.Object, Animator.IAnimatorListener
        {
            private readonly TaskCompletionSource<bool> _completionSource;

            public TaskAnimationListener()
            {
                _completionSource = new TaskCompletionSource<bool>();
            }

            public Task Task => _completionSource.Task;

            public void OnAnimationCancel(Animator animation)
            {
                _completionSource.TrySetCanceled();
            }

            public void OnAnimationEnd(Animator animation)
            {
                _completionSource.TrySetResult(false);
            }

            public void OnAnimationRepeat(Animator animation)
            {
            }

            public void OnAnimationStart(Animator animation)
            {
            }
        }
    }
}
