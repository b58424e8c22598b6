// Stand-in for FlexiMvvm (FlexiMvvm.ViewModels), written from the project's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Bundles;
using FlexiMvvm.Commands;

namespace FlexiMvvm.ViewModels
{
    public interface IViewModel : INotifyPropertyChanged
    {
    }

    /// <summary>
    /// Raises <see cref="INotifyPropertyChanged.PropertyChanged"/> for the properties the subclass names.
    /// </summary>
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
            {
                throw new ArgumentNullException(nameof(propertyExpression));
            }

            var body = propertyExpression.Body is UnaryExpression unary ? unary.Operand : propertyExpression.Body;
            if (!(body is MemberExpression member))
            {
                throw new ArgumentException("The expression must name a property.", nameof(propertyExpression));
            }

            RaisePropertyChanged(member.Member.Name);
        }

        /// <summary>
        /// Stores <paramref name="value"/> and raises the change when it differs from the stored one.
        /// Returns whether it changed.
        /// </summary>
        protected bool SetValue<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
            => SetValue(ref field, value, propertyName);

        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
            => SetValue(ref field, value, propertyName);

        protected bool RaiseAndSetIfChangedString(ref string field, string value, [CallerMemberName] string propertyName = null)
            => SetValue(ref field, value, propertyName);

        protected bool RaiseAndSetIfChangedValue<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
            where T : struct
            => SetValue(ref field, value, propertyName);

        protected bool RaiseAndSetIfChangedObject<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
            where T : class
            => SetValue(ref field, value, propertyName);

        /// <summary>
        /// Called for each raised property before the event goes out.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
        }
    }

    public abstract class ViewModel : ObservableObject, IViewModel
    {
        private CommandProvider _commandProvider;

        /// <summary>
        /// Makes each named command once and hands back the same instance afterwards.
        /// </summary>
        protected CommandProvider CommandProvider => _commandProvider ?? (_commandProvider = new CommandProvider());

        /// <summary>
        /// Stores <paramref name="value"/> when it differs from the stored one and then hands this view
        /// model to <paramref name="onChanged"/>, which raises the changes it names. Returns whether it
        /// changed.
        /// </summary>
        protected bool Set<T>(ref T field, T value, Action<ViewModel> onChanged)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            onChanged?.Invoke(this);
            return true;
        }

        /// <summary>
        /// As above, for a callback method that takes the concrete view model type.
        /// </summary>
        protected bool Set<T>(ref T field, T value, Delegate onChanged)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            onChanged?.DynamicInvoke(this);
            return true;
        }
    }

    public interface ILifecycleViewModel : IViewModel
    {
        void Initialize(bool recreated);

        Task InitializeAsync(bool recreated);

        void Activate();

        void Deactivate();
    }

    public interface ILifecycleViewModel<in TParameters> : ILifecycleViewModel
        where TParameters : Parameters
    {
        void Initialize(TParameters parameters, bool recreated);

        Task InitializeAsync(TParameters parameters, bool recreated);
    }

    /// <summary>A lifecycle view model opened without parameters.</summary>
    public interface ILifecycleViewModelWithoutParameters : ILifecycleViewModel
    {
    }

    /// <summary>A lifecycle view model opened with <typeparamref name="TParameters"/>.</summary>
    public interface ILifecycleViewModelWithParameters<in TParameters> : ILifecycleViewModel<TParameters>
        where TParameters : Parameters
    {
    }

    /// <summary>The values of Android's activity results, which callers hand on as result codes ((int)resultCode).</summary>
    public enum ResultCode
    {
        Ok = -1,
        Canceled = 0
    }

    public interface ILifecycleViewModelWithResult<in TResult> : ILifecycleViewModel
        where TResult : Result
    {
        void SetResult(ResultCode resultCode, TResult result);
    }

    public interface ILifecycleViewModelWithResultHandler : ILifecycleViewModel
    {
        void HandleResult(ResultCode resultCode, Result result);
    }

    /// <summary>
    /// A view model that lives as long as its screen. Its lifecycle is one activation: the lifecycle token
    /// is cancelled and the lifecycle disposables are disposed when the screen is deactivated (and when it
    /// goes away); what runs after that (the next screen's initialization of a shared view model, the next
    /// activation) gets a new token.
    /// </summary>
    public abstract class LifecycleViewModel : ViewModel, ILifecycleViewModel, ILifecycleViewModelWithoutParameters, FlexiMvvm.Persistence.Core.IStateOwner, IDisposable
    {
        private CancellationTokenSource _lifecycleCancellationTokenSource = new CancellationTokenSource();
        private readonly List<IDisposable> _lifecycleDisposable = new List<IDisposable>();

        public CancellationToken LifecycleCancellationToken => _lifecycleCancellationTokenSource.Token;

        protected ICollection<IDisposable> LifecycleDisposable => _lifecycleDisposable;

        /// <summary>
        /// Values the view model keeps for as long as its screen lives (the screen keeps them when it is
        /// recreated), under string keys.
        /// </summary>
        protected Bundle State { get; } = new Bundle();

        /// <summary>
        /// Called by the view once the view model is created (again, when <paramref name="recreated"/>).
        /// </summary>
        public virtual void Initialize(bool recreated)
        {
        }

        /// <summary>
        /// Called by the view after <see cref="Initialize(bool)"/>; loads what the screen shows.
        /// </summary>
        public virtual Task InitializeAsync(bool recreated) => Task.CompletedTask;

        /// <summary>
        /// Called by the view each time its screen becomes active.
        /// </summary>
        public void Activate()
        {
            IsActive = true;
            OnActivate();
            OnActivated();
        }

        /// <summary>
        /// Called by the view each time its screen stops being active.
        /// </summary>
        public void Deactivate()
        {
            IsActive = false;
            OnDeactivate();
            OnDeactivated();
            EndLifecycle();
            _lifecycleCancellationTokenSource = new CancellationTokenSource();
        }

        public bool IsActive { get; private set; }

        protected virtual void OnActivate()
        {
        }

        protected virtual void OnDeactivate()
        {
        }

        /// <summary>Runs after <see cref="OnActivate"/>.</summary>
        protected virtual void OnActivated()
        {
        }

        /// <summary>Runs after <see cref="OnDeactivate"/>.</summary>
        protected virtual void OnDeactivated()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            EndLifecycle();
        }

        private void EndLifecycle()
        {
            if (!_lifecycleCancellationTokenSource.IsCancellationRequested)
            {
                _lifecycleCancellationTokenSource.Cancel();
            }

            foreach (var disposable in _lifecycleDisposable.ToArray())
            {
                disposable?.Dispose();
            }

            _lifecycleDisposable.Clear();
        }
    }

    public abstract class LifecycleViewModel<TParameters> : LifecycleViewModel, ILifecycleViewModel<TParameters>, ILifecycleViewModelWithParameters<TParameters>
        where TParameters : Parameters
    {
        public virtual void Initialize(TParameters parameters, bool recreated)
        {
        }

        public virtual Task InitializeAsync(TParameters parameters, bool recreated) => Task.CompletedTask;
    }

    public abstract class LifecycleViewModelBase : LifecycleViewModel
    {
    }

    public abstract class LifecycleViewModelBase<TParameters> : LifecycleViewModel<TParameters>
        where TParameters : Parameters
    {
    }

    /// <summary>
    /// Values passed to a view model when it is navigated to; kept in a bundle under string keys.
    /// </summary>
    public abstract class Parameters
    {
        protected Parameters()
            : this(new Bundle())
        {
        }

        protected Parameters(Bundle bundle)
        {
            Bundle = bundle ?? throw new ArgumentNullException(nameof(bundle));
        }

        public Bundle Bundle { get; }
    }

    /// <summary>
    /// Values a view model hands back to the one that navigated to it; kept in a bundle under string keys.
    /// </summary>
    public abstract class Result
    {
        protected Result()
            : this(new Bundle())
        {
        }

        protected Result(Bundle bundle)
        {
            Bundle = bundle ?? throw new ArgumentNullException(nameof(bundle));
        }

        public Bundle Bundle { get; }
    }

    public static class DisposableExtensions
    {
        /// <summary>
        /// Adds <paramref name="disposable"/> to <paramref name="disposables"/>, to be disposed with them.
        /// </summary>
        public static T TrackBy<T>(this T disposable, ICollection<IDisposable> disposables)
            where T : IDisposable
        {
            if (disposables == null)
            {
                throw new ArgumentNullException(nameof(disposables));
            }

            disposables.Add(disposable);
            return disposable;
        }

        /// <summary>
        /// Adds <paramref name="disposable"/> to <paramref name="disposables"/>, to be disposed with them.
        /// </summary>
        public static T DisposeWith<T>(this T disposable, ICollection<IDisposable> disposables)
            where T : IDisposable
        {
            return disposable.TrackBy(disposables);
        }
    }

    public interface ILifecycleViewModelFactory
    {
        TViewModel Create<TViewModel>()
            where TViewModel : class, ILifecycleViewModel;
    }

    /// <summary>Resolves view models from the app's container.</summary>
    public class DefaultLifecycleViewModelFactory : ILifecycleViewModelFactory
    {
        private readonly IServiceProvider _serviceProvider;

        public DefaultLifecycleViewModelFactory(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
        }

        public TViewModel Create<TViewModel>()
            where TViewModel : class, ILifecycleViewModel
            => _serviceProvider.GetService(typeof(TViewModel)) as TViewModel
                ?? throw new InvalidOperationException($"No view model registered for {typeof(TViewModel).FullName}.");
    }

    /// <summary>Where the bindable views get their view models from; the app sets the factory at start.</summary>
    public static class LifecycleViewModelProvider
    {
        private static ILifecycleViewModelFactory _factory;

        public static void SetFactory(ILifecycleViewModelFactory factory)
        {
            _factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        public static TViewModel Get<TViewModel>()
            where TViewModel : class, ILifecycleViewModel
            => (_factory ?? throw new InvalidOperationException("LifecycleViewModelProvider.SetFactory was not called.")).Create<TViewModel>();
    }
}
