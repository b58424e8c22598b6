// Stand-in for FlexiMvvm's Android part (FlexiMvvm.Views): bindable activities, fragments and dialog
// fragments. Each creates its view model through LifecycleViewModelProvider (the registered IoC), hands
// it its parameters, binds it once the views exist, and follows the lifecycle calls the host makes
// (Perform* hooks of the Android stand-in). Written from the project's calls.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using FlexiMvvm.Bindings;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;

namespace FlexiMvvm.Views
{
    /// <summary>A screen (activity or fragment) that shows a view model.</summary>
    public interface INavigationView<out TViewModel>
        where TViewModel : class, ILifecycleViewModel
    {
        TViewModel ViewModel { get; }

        /// <summary>Hands out request codes whose results come back to this view.</summary>
        Navigation.RequestCode RequestCode => new Navigation.RequestCode(this);
    }

    /// <summary>A view whose options menu selections can be bound to commands.</summary>
    public interface IOptionsMenuSource
    {
        event EventHandler<OptionsItemSelectedEventArgs> OptionsItemSelected;
    }

    public class OptionsItemSelectedEventArgs : EventArgs
    {
        public OptionsItemSelectedEventArgs(IMenuItem item)
        {
            Item = item;
        }

        public IMenuItem Item { get; }

        public bool Handled { get; set; }
    }

    /// <summary>The view model side of a bindable view, shared by activities and fragments.</summary>
    internal sealed class BindableViewCore<TViewModel>
        where TViewModel : class, ILifecycleViewModel
    {
        private readonly object _view;
        private readonly Action<BindingSet<TViewModel>> _bind;
        private Func<TViewModel, Task> _initialize;
        private Task _initialization;
        private bool _resumed;
        private bool _active;

        public BindableViewCore(object view, Action<BindingSet<TViewModel>> bind)
        {
            _view = view;
            _bind = bind;
        }

        public TViewModel ViewModel { get; private set; }

        public BindingSet<TViewModel> BindingSet { get; private set; }

        public void Create(bool recreated, Func<TViewModel, Task> initialize)
        {
            if (ViewModel != null)
            {
                return;
            }

            ViewModel = LifecycleViewModelProvider.Get<TViewModel>();
            NavigationViewProvider.Register(ViewModel, _view);
            _initialize = initialize;
        }

        /// <summary>The view's OnCreate has completed: the view model is initialized, once.</summary>
        public void Initialize()
        {
            if (_initialize == null)
            {
                return;
            }

            var initialize = _initialize;
            _initialize = null;
            var initialization = _initialization = initialize(ViewModel);
            initialization?.ContinueWith(
                t => Android.Util.Log.Error("FlexiMvvm", t.Exception?.ToString()),
                TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>The screen is resumed: the view model is activated once its initialization has finished.</summary>
        public void Activate()
        {
            _resumed = true;
            if (_initialization?.IsCompleted == false)
                ActivateAfterInitialization();
            else
                ActivateNow();
        }

        private async void ActivateAfterInitialization()
        {
            await Task.WhenAny(_initialization);
            ActivateNow();
        }

        private void ActivateNow()
        {
            if (!_resumed || _active || ViewModel == null)
            {
                return;
            }

            _active = true;
            ViewModel.Activate();
        }

        public void Deactivate()
        {
            _resumed = false;
            if (!_active)
            {
                return;
            }

            _active = false;
            ViewModel?.Deactivate();
        }

        public void Bind()
        {
            if (BindingSet != null || ViewModel == null)
            {
                return;
            }

            BindingSet = new BindingSet<TViewModel>(ViewModel);
            _bind(BindingSet);
            BindingSet.Apply();
        }

        public void Unbind()
        {
            BindingSet?.Dispose();
            BindingSet = null;
        }

        public void SetBindingSet(BindingSet<TViewModel> bindingSet) => BindingSet = bindingSet;

        public void HandleResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            NavigationService.DeliverActivityResult(_view, ViewModel, requestCode, resultCode, data);
        }
    }

    public class FlexiBindableAppCompatActivity<TViewModel> : AppCompatActivity, INavigationView<TViewModel>, IOptionsMenuSource, Core.IBindingSetOwner
        where TViewModel : class, ILifecycleViewModel
    {
        private readonly BindableViewCore<TViewModel> _core;

        public FlexiBindableAppCompatActivity()
        {
            _core = new BindableViewCore<TViewModel>(this, Bind);
        }

        public event EventHandler<OptionsItemSelectedEventArgs> OptionsItemSelected;

        public TViewModel ViewModel => _core.ViewModel;

        protected BindingSet<TViewModel> BindingSet => _core.BindingSet;

        void Core.IBindingSetOwner.SetBindingSet(object bindingSet) => _core.SetBindingSet((BindingSet<TViewModel>)bindingSet);

        public virtual void Bind(BindingSet<TViewModel> bindingSet)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _core.Create(savedInstanceState != null, viewModel => InitializeViewModel(viewModel, savedInstanceState != null));
        }

        internal virtual Task InitializeViewModel(TViewModel viewModel, bool recreated)
        {
            viewModel.Initialize(recreated);
            return viewModel.InitializeAsync(recreated);
        }

        protected override void OnStart()
        {
            base.OnStart();
            _core.Initialize();
            _core.Bind();
        }

        protected override void OnResume()
        {
            base.OnResume();
            _core.Activate();
        }

        protected override void OnPause()
        {
            _core.Deactivate();
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            _core.Unbind();
            base.OnDestroy();
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            _core.HandleResult(requestCode, resultCode, data);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var args = new OptionsItemSelectedEventArgs(item);
            OptionsItemSelected?.Invoke(this, args);
            return args.Handled || base.OnOptionsItemSelected(item);
        }
    }

    public class FlexiBindableAppCompatActivity<TViewModel, TParameters> : FlexiBindableAppCompatActivity<TViewModel>
        where TViewModel : class, ILifecycleViewModel<TParameters>
        where TParameters : Parameters
    {
        internal override Task InitializeViewModel(TViewModel viewModel, bool recreated)
        {
            var parameters = Intent?.GetParameters<TParameters>();
            viewModel.Initialize(parameters, recreated);
            return viewModel.InitializeAsync(parameters, recreated);
        }
    }

    /// <summary>The common base of the library's fragments, so a screen can hold any of them.</summary>
    public class FlexiFragment : Fragment
    {
    }

    public class FlexiBindableFragment<TViewModel> : FlexiFragment, INavigationView<TViewModel>, IOptionsMenuSource
        where TViewModel : class, ILifecycleViewModel
    {
        private readonly BindableViewCore<TViewModel> _core;

        public FlexiBindableFragment()
        {
            _core = new BindableViewCore<TViewModel>(this, Bind);
        }

        public event EventHandler<OptionsItemSelectedEventArgs> OptionsItemSelected;

        public TViewModel ViewModel => _core.ViewModel;

        protected BindingSet<TViewModel> BindingSet => _core.BindingSet;

        public virtual void Bind(BindingSet<TViewModel> bindingSet)
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _core.Create(savedInstanceState != null, viewModel => InitializeViewModel(viewModel, savedInstanceState != null));
        }

        internal virtual Task InitializeViewModel(TViewModel viewModel, bool recreated)
        {
            viewModel.Initialize(recreated);
            return viewModel.InitializeAsync(recreated);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            _core.Initialize();
            _core.Bind();
        }

        public override void OnResume()
        {
            base.OnResume();
            _core.Activate();
        }

        public override void OnPause()
        {
            _core.Deactivate();
            base.OnPause();
        }

        public override void OnDestroyView()
        {
            _core.Unbind();
            base.OnDestroyView();
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            _core.HandleResult(requestCode, (Android.App.Result)resultCode, data);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var args = new OptionsItemSelectedEventArgs(item);
            OptionsItemSelected?.Invoke(this, args);
            return args.Handled || base.OnOptionsItemSelected(item);
        }
    }

    public class FlexiBindableFragment<TViewModel, TParameters> : FlexiBindableFragment<TViewModel>
        where TViewModel : class, ILifecycleViewModel<TParameters>
        where TParameters : Parameters
    {
        internal override Task InitializeViewModel(TViewModel viewModel, bool recreated)
        {
            var parameters = Arguments?.GetParameters<TParameters>();
            viewModel.Initialize(parameters, recreated);
            return viewModel.InitializeAsync(parameters, recreated);
        }
    }

    public class FlexiBindableDialogFragment<TViewModel> : DialogFragment, INavigationView<TViewModel>
        where TViewModel : class, ILifecycleViewModel
    {
        private readonly BindableViewCore<TViewModel> _core;

        public FlexiBindableDialogFragment()
        {
            _core = new BindableViewCore<TViewModel>(this, Bind);
        }

        public TViewModel ViewModel => _core.ViewModel;

        protected BindingSet<TViewModel> BindingSet => _core.BindingSet;

        public virtual void Bind(BindingSet<TViewModel> bindingSet)
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _core.Create(savedInstanceState != null, viewModel => InitializeViewModel(viewModel, savedInstanceState != null));
        }

        internal virtual Task InitializeViewModel(TViewModel viewModel, bool recreated)
        {
            viewModel.Initialize(recreated);
            return viewModel.InitializeAsync(recreated);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            _core.Initialize();
            _core.Bind();
        }

        public override void OnResume()
        {
            base.OnResume();
            _core.Activate();
        }

        public override void OnPause()
        {
            _core.Deactivate();
            base.OnPause();
        }

        public override void OnDestroyView()
        {
            _core.Unbind();
            base.OnDestroyView();
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            _core.HandleResult(requestCode, (Android.App.Result)resultCode, data);
        }
    }

    public class FlexiBindableDialogFragment<TViewModel, TParameters> : FlexiBindableDialogFragment<TViewModel>
        where TViewModel : class, ILifecycleViewModel<TParameters>
        where TParameters : Parameters
    {
        internal override Task InitializeViewModel(TViewModel viewModel, bool recreated)
        {
            var parameters = Arguments?.GetParameters<TParameters>();
            viewModel.Initialize(parameters, recreated);
            return viewModel.InitializeAsync(parameters, recreated);
        }
    }

    /// <summary>Navigation parameters and results carried in Android bundles and intents (in memory: there is no process boundary).</summary>
    public static class BundleExtensions
    {
        private const string ParametersKey = "FlexiMvvm.Parameters";
        private const string ResultKey = "FlexiMvvm.Result";

        public static void PutParameters(this Bundle bundle, Parameters parameters)
            => bundle.PutParcelable(ParametersKey, new ValueHolder(parameters));

        public static void PutParameters(this Intent intent, Parameters parameters)
            => intent.PutExtras(Holding(ParametersKey, parameters));

        public static void PutResult(this Intent intent, ViewModels.Result result)
            => intent.PutExtras(Holding(ResultKey, result.Bundle));

        internal static TParameters GetParameters<TParameters>(this Bundle bundle)
            where TParameters : Parameters
            => (bundle?.GetParcelable(ParametersKey) as ValueHolder)?.Value as TParameters;

        public static TParameters GetParameters<TParameters>(this Intent intent)
            where TParameters : Parameters
            => intent.Extras.GetParameters<TParameters>();

        /// <summary>The result in the intent, rebuilt from its bundle as the type its requester named (only <see cref="ViewModels.Result"/>'s own constructor runs).</summary>
        internal static ViewModels.Result GetResult(this Intent intent, Type resultType)
        {
            if (!((intent?.Extras?.GetParcelable(ResultKey) as ValueHolder)?.Value is Bundles.Bundle bundle))
            {
                return null;
            }

            var result = RuntimeHelpers.GetUninitializedObject(resultType);
            typeof(ViewModels.Result).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, new[] { typeof(Bundles.Bundle) }).Invoke(result, new object[] { bundle });
            return (ViewModels.Result)result;
        }

        private static Bundle Holding(string key, object value)
        {
            var bundle = new Bundle();
            bundle.PutParcelable(key, new ValueHolder(value));
            return bundle;
        }

        /// <summary>
        /// Implements IParcelable without DescribeContents or WriteToParcel. The Xamarin.Android
        /// interface requires both, so the IParcelable used here is not the real one. This holder
        /// can only keep its value by reference inside the bundle. A real Android bundle would have
        /// to write it to a Parcel and rebuild it when the bundle is saved or passed to another
        /// activity.
        /// </summary>
        private sealed class ValueHolder : Java.Lang.Object, IParcelable
        {
            public ValueHolder(object value)
            {
                Value = value;
            }

            public object Value { get; }
        }
    }
}

namespace FlexiMvvm.Views
{
    public static class FragmentTransactionExtensions
    {
        /// <summary>Adds the transaction to the back stack (under <paramref name="name"/>) only when <paramref name="condition"/> holds.</summary>
        public static FragmentTransaction AddToBackStackIf(this FragmentTransaction transaction, bool condition, string name = null)
            => condition ? transaction.AddToBackStack(name) : transaction;
    }
}

namespace FlexiMvvm.Views.Core
{
    /// <summary>A view that holds the binding set of its view model.</summary>
    public interface IBindingSetOwner
    {
        void SetBindingSet(object bindingSet);
    }
}
