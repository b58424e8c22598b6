/*
 * Drives the combo review screen, which shows a subtitle, one row per bundle item and a total.
 * InitializeAsync stores the mode, picks an interactor for that mode and then either fetches the
 * bundle or signals at once that it is available. OnActivate waits until that signal and the
 * container's bundle stream have both emitted, and only then rebuilds Content on the dispatcher.
 * Editing, applying, going back and handling results are passed on to the interactor. OnActivate
 * uses Interactor, so it depends on InitializeAsync having set it first.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.Commands;
using WelneRo.Framework.Core.Services.ComboBundle.RetrieveComboBundle;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboReview
{
    public class ComboReviewViewModel : LifecycleViewModelBase<ComboReviewParameters>, ILifecycleViewModelWithResult<ComboReviewResult>, ILifecycleViewModelWithResult<ComboFlowResult>, ILifecycleViewModelWithResultHandler, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IComboBundleContainer _comboProductContainer;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IRetrieveComboBundleCommand _retrieveComboBundleCommand;
        private readonly IComboReviewInteractorFactory _comboReviewInteractorFactory;

        /// <summary>
        /// Replays its last signal, so a subscription made in OnActivate after retrieval has
        /// finished still sees it, and so does any later re-subscription.
        /// </summary>
        private readonly ISubject<Unit> _comboBundleRetrieved = new ReplaySubject<Unit>(1);

        private double? _totalPrice;
        /// <summary>
        /// Subtitle and Total are created once and reused in every rebuild of Content.
        /// </summary>
        private ComboReviewTitleItemViewModel Subtitle { get; } = ComboReviewTitleItemViewModel.Create();

        private ComboReviewTotalItemViewModel Total { get; } = ComboReviewTotalItemViewModel.Create();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        private ObservableCollection<IViewModel> _content = new ObservableCollection<IViewModel>();

        public ComboReviewViewModel(
            INavigationService navigationService,
            IOperationFactory operationFactory,
            IComboBundleContainer comboProductContainer,
            ISchedulerProvider schedulerProvider,
            IRetrieveComboBundleCommand retrieveComboBundleCommand,
            IComboReviewInteractorFactory comboReviewInteractorFactory)
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _comboProductContainer = comboProductContainer;
            _schedulerProvider = schedulerProvider;
            _retrieveComboBundleCommand = retrieveComboBundleCommand;
            _comboReviewInteractorFactory = comboReviewInteractorFactory;
        }

        #region Commands

        /// <summary>
        /// Raising a change for this property in the BundleState, Mode and Interactor setters makes
        /// bindings read the command again.
        /// </summary>
        public Command<ComboReviewProductItemViewModel> EditProductCommand => CommandProvider.Get<ComboReviewProductItemViewModel>(EditProduct);

        public Command ApplyComboBundleCommand => CommandProvider.GetForAsync(ApplyComboBundleAsync);

        public Command NavigateBackCommand => CommandProvider.GetForAsync(NavigateBackAsync);

        #endregion

        #region Properties
        /// <summary>
        /// Changes whenever BundleName changes, because the BundleName setter also raises the
        /// change for Title.
        /// </summary>
        public string Title => string.Format(Strings.ComboReview_Title_Format, BundleName);

        private string _applyBundleActionText;
        public string ApplyBundleActionText
        {
            get => _applyBundleActionText;
            private set
            {
                if (string.Equals(_applyBundleActionText, value)) return;

                _applyBundleActionText = value;
                RaisePropertyChanged();
            }
        }

        private string _bundleName;
        private string BundleName
        {
            get => _bundleName;
            set
            {
                if (string.Equals(_bundleName, value))
                    return;

                _bundleName = value;
                RaisePropertyChanged(nameof(Title));
                RaisePropertyChanged();
            }
        }

        public double? TotalPrice
        {
            get => _totalPrice;
            private set
            {
                // Nullable comparison, so null compared with null counts as equal and raises
                // nothing.
                if (TotalPrice == value) return;
                _totalPrice = value;

                // The apply text is read again from the interactor each time the price changes.
                UpdateApplyActionText();
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<IViewModel> Content
        {
            get => _content;
            private set
            {
                if (Equals(Content, value)) return;
                _content = value;
                RaisePropertyChanged();
            }
        }

        private ComboBundleState _bundleState;
        private ComboBundleState BundleState
        {
            get => _bundleState;
            set
            {
                if (Equals(_bundleState, value)) return;
                _bundleState = value;
                RaisePropertyChanged(nameof(EditProductCommand));
                RaisePropertyChanged();
            }
        }

        private ComboReviewMode _mode;
        private ComboReviewMode Mode
        {
            get => _mode;
            set
            {
                if (_mode == value) return;
                _mode = value;
                RaisePropertyChanged(nameof(EditProductCommand));
                RaisePropertyChanged();
            }
        }

        private IComboReviewInteractor _interactor;
        private IComboReviewInteractor Interactor
        {
            get => _interactor;
            set
            {
                if (Equals(_interactor, value)) return;
                _interactor = value;
                RaisePropertyChanged(nameof(EditProductCommand));
                RaisePropertyChanged();
            }
        }
        #endregion
        /// <summary>
        /// Interactor.Init is called after the mode has been pushed to Subtitle and Total and
        /// before any fetch starts.
        /// </summary>
        public override async Task InitializeAsync(ComboReviewParameters parameters, bool recreated)
        {
            Mode = parameters.Mode;

            Subtitle.SetReviewMode(Mode);
            Total.SetReviewMode(Mode);
            UpdateApplyActionText();
            Interactor = _comboReviewInteractorFactory.GetInteractor(Mode);

            Interactor.Init(this, parameters);

            // Only the two update modes fetch the bundle. Every other mode emits the retrieval
            // signal at once, so building the content waits only on the container's stream.
            if (Mode == ComboReviewMode.UpdateDefaultBundle || Mode == ComboReviewMode.UpdateExtendedBundle)
            {
                await RetrieveComboBundleAsync(parameters.ComboBundleId, parameters.CartBundleId);
            }
            else
            {
                ComboBundleReceivedSuccessfully();
            }
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // CombineLatest emits only after both sources have emitted, and its selector keeps
            // just the bundle state. DistinctUntilChanged drops a repeat of the same state. The
            // handler runs on the dispatcher, and the subscription is tracked by
            // LifecycleDisposable, the same disposable that is handed to the interactor, Subtitle
            // and Total.
            _comboProductContainer.ComboBundleChanged
                .CombineLatest(_comboBundleRetrieved, (x, y) => x)
                .DistinctUntilChanged()
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(ComboBundle_Changed)
                .TrackBy(LifecycleDisposable);

            Interactor.Activate(_comboProductContainer.ComboBundleChanged, LifecycleDisposable);
            Subtitle.Init(_comboProductContainer.ComboBundleChanged, LifecycleDisposable);
            Total.Init(_comboProductContainer.ComboBundleChanged, LifecycleDisposable);
        }

        private void ComboBundle_Changed(ComboBundleState comboBundleState)
        {
            // A null state or a null bundle leaves the previous content unchanged.
            if (comboBundleState == null || comboBundleState.Bundle == null) return;

            BundleState = comboBundleState;
            var bundle = comboBundleState.Bundle;
            var products = MapProducts(bundle);

            var content = new ObservableCollection<IViewModel>();

            BundleName = bundle.Name;

            // Default and Extended work out the total with CalculateTotalPrice. All other modes,
            // including both update modes, use the bundle's stored TotalPrice.
            TotalPrice = (Mode == ComboReviewMode.Default || Mode == ComboReviewMode.Extended)
                ? bundle.CalculateTotalPrice()
                : bundle.TotalPrice;

            // Keeps the subtitle first and the total last. For example, a bundle with three items
            // gives five entries.
            content.Add(Subtitle);
            content.AddRange(products);
            content.Add(Total);

            // The existing collection is refilled instead of being assigned, so whatever is bound
            // to Content keeps the same instance.
            Content.ReplaceWith(content);
        }

        private void UpdateApplyActionText()
        {
            ApplyBundleActionText = Interactor?.GetApplyActionText();
        }

        /// <summary>
        /// The command gets the operation's own token, and the whole operation runs under
        /// LifecycleCancellationToken. The retrieval signal is sent only from OnSuccess, so when
        /// the fetch fails the content is never built.
        /// </summary>
        private async Task RetrieveComboBundleAsync(string comboBundleId, long cartBundleId)
        {
            var retrieveComboBundleRequest = new RetrieveComboBundleCommandRequest(comboBundleId, cartBundleId);
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => _retrieveComboBundleCommand.InvokeAsync(retrieveComboBundleRequest, _))
                .OnSuccess(ComboBundleReceivedSuccessfully)
                .ExecuteAsync(LifecycleCancellationToken);
        }

        private void ComboBundleReceivedSuccessfully()
        {
            _comboBundleRetrieved.OnNext(Unit.Default);
        }

        private void EditProduct(ComboReviewProductItemViewModel item)
        {
            // Looks up the bundle item by the row's ComboBundleItemId. If none matches,
            // FirstOrDefault gives null, and that null is passed to the interactor.
            var bundle = BundleState.Bundle.Items.FirstOrDefault(bundleItem => bundleItem.Id == item.ComboBundleItemId);

            Interactor.EditProduct(bundle, Mode);
        }

        private async Task ApplyComboBundleAsync()
        {
            await Interactor.ApplyComboBundleAsync(LifecycleCancellationToken);
        }

        private IEnumerable<ComboReviewProductItemViewModel> MapProducts(ComboBundle bundle)
        {
            // ToList builds the row view models once per bundle change, so they are not created
            // again each time the sequence is enumerated.
            return bundle.Items
                .Select(item => ComboReviewProductItemViewModel.Create(item.SelectedItem, item.Id, Mode, bundle))
                .ToList();
        }

        private async Task NavigateBackAsync()
        {
            await Interactor.NavigateBackAsync();
        }

        /// <summary>
        /// Both SetResult overloads go back through the navigation service and carry this view
        /// model, the code and the result.
        /// </summary>
        public void SetResult(ResultCode resultCode, ComboReviewResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }

        public void SetResult(ResultCode resultCode, ComboFlowResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }

        /// <summary>
        /// Every returned result is handed to the interactor for the current mode.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result result)
        {
            await Interactor.HandleAsync(resultCode, result);
        }
    }
}
