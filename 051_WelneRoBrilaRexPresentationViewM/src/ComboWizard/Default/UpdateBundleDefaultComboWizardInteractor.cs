/*
 * Drives the default combo wizard when an existing bundle is being updated. It never opens combo
 * review and never asks for confirmation. Applying reports Ok and backing out reports Canceled.
 * Both return an empty ComboWizardResult through the mediator's NavigateBackInteraction, so
 * control goes back to whoever opened the wizard rather than ending the whole combo flow. Init and
 * Activate mirror the regular interactor, storing the view-model reference and caching each bundle
 * state the observable emits.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;
using JetBrains.Annotations;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Default
{
    [UsedImplicitly]
    public class UpdateBundleDefaultComboWizardInteractor : IDefaultComboWizardInteractor
    {
        private readonly INavigationService _navigationService;
        private readonly IComboWizardMediator _comboWizardMediator;
        private WeakReference<DefaultComboWizardViewModel> _lifecycleViewModel;

        public UpdateBundleDefaultComboWizardInteractor(
            INavigationService navigationService, IComboWizardMediator comboWizardMediator)
        {
            _navigationService = navigationService;
            _comboWizardMediator = comboWizardMediator;
        }

        private ComboBundleState BundleState { get; set; }

        public void Init(DefaultComboWizardViewModel viewModel)
        {
            _lifecycleViewModel = new WeakReference<DefaultComboWizardViewModel>(viewModel);
        }

        public void Activate(IObservable<ComboBundleState> comboBundleChanged,
                             ICollection<IDisposable> lifecycleDisposable)
        {
            comboBundleChanged
                .Subscribe(ComboBundle_Changed)
                .TrackBy(lifecycleDisposable);
        }

        private void ComboBundle_Changed(ComboBundleState comboBundleState)
        {
            BundleState = comboBundleState;
        }

        /// <summary>
        /// The cancellation token and the view-model reference are not consulted here. Applying
        /// always reports Ok, with no check beforehand.
        /// </summary>
        public void ApplyComboBundle(CancellationToken cancellationToken = default)
        {
            var resultInfo = new ComboWizardResultInfo(ResultCode.Ok, new ComboWizardResult());

            _comboWizardMediator.NavigateBackInteraction.RaiseRequested(resultInfo);
        }

        /// <summary>
        /// The method has no awaited work, so it finishes synchronously with a completed task.
        /// Because the result is a ComboWizardResult, the wizard-result overload handles it and
        /// only this screen is left.
        /// </summary>
        public Task NavigateBackAsync()
        {
            var result = new ComboWizardResult();

            SetResult(ResultCode.Canceled, result);

            return Task.CompletedTask;
        }

        public void SetResult(ResultCode resultCode, ComboWizardResult result)
        {
            var resultInfo = new ComboWizardResultInfo(resultCode, result);

            _comboWizardMediator.NavigateBackInteraction.RaiseRequested(resultInfo);
        }

        /// <summary>
        /// This is the only path that reaches CompleteFlowInteraction here, and it runs only when a
        /// caller passes a ComboFlowResult.
        /// </summary>
        public void SetResult(ResultCode resultCode, ComboFlowResult result)
        {
            var resultInfo = new ComboFlowResultInfo(resultCode, result);

            _comboWizardMediator.CompleteFlowInteraction.RaiseRequested(resultInfo);
        }
    }
}
