/*
 * Gives framework view models a cancellation token and a disposable collection, both torn down
 * when the screen is left by back navigation. OnDeactivate with backNavigation swaps the source
 * out for null, then cancels and disposes it. OnActivate installs a fresh source only when the
 * field is null, using Interlocked so the swap and the install cannot overwrite each other.
 */
using System.Reactive.Disposables;
using System.Threading;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Views
{
    public abstract class FrameworkViewModelBase<TParameters> : LifecycleViewModel<TParameters>
        where TParameters : Parameters
    {

        private CancellationTokenSource _backNavigationCancellationTokenSource =
            new CancellationTokenSource();

        public CompositeDisposable BackNavigationDisposable { get; } = new CompositeDisposable();

        /// <summary>
        /// Between back navigation and the next activation the source is null, so callers get an
        /// already-cancelled token.
        /// </summary>
        public CancellationToken BackNavigationCancellationToken =>
            _backNavigationCancellationTokenSource?.Token ?? new CancellationToken(true);

        public virtual void OnActivate() =>
            Interlocked.CompareExchange(
                ref _backNavigationCancellationTokenSource,
                new CancellationTokenSource(),
                null);

        public virtual void OnDeactivate(bool backNavigation)
        {
            if (backNavigation)
            {
                var backNavigationCancellationTokenSource = Interlocked.Exchange(
                    ref _backNavigationCancellationTokenSource,
                    null);
                backNavigationCancellationTokenSource?.Cancel();
                backNavigationCancellationTokenSource?.Dispose();

                // Clear disposes the collected items and leaves the collection usable for the next
                // activation.
                BackNavigationDisposable.Clear();
            }
        }
    }
}
