/*
 * Base interactor that keeps its host lifecycle view model only through a weak reference, which
 * Init sets, and by default handles no result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Framework.Presentation
{
    public abstract class InteractorBase : IInteractor
    {
        private WeakReference<ILifecycleViewModel> _lifecycleViewModel;
        
        private CancellationToken _lifecycleCancellationToken;

        /// <summary>
        /// Uses the host's token when the host is lifecycle-aware. Otherwise it falls back to the
        /// private field.
        /// </summary>
        public CancellationToken LifecycleCancellationToken => GetHost() is ILifecycleAwareViewModel lifecycleAwareViewModel
            ? lifecycleAwareViewModel.LifecycleCancellationToken
            : _lifecycleCancellationToken;

        public virtual void Init(ILifecycleViewModel lifecycleViewModel)
        {
            _lifecycleViewModel = new WeakReference<ILifecycleViewModel>(lifecycleViewModel);
        }

        public virtual Task<bool> HandleAsync(ResultCode resultCode, Result result, object context = null)
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// Returns null before Init has run or once the host has been collected, so callers must
        /// check for null.
        /// </summary>
        protected ILifecycleViewModel GetHost()
        {
            ILifecycleViewModel host = null;
            _lifecycleViewModel?.TryGetTarget(out host);
            return host;
        }
    }
}
