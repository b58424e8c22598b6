/*
 * Drives the extended combo wizard when it updates an existing bundle. Applying and leaving only
 * report back through the mediator's navigate-back interaction, with no combo review and no
 * confirmation. Applying reports Ok and leaving reports Canceled, each with a new
 * ComboWizardResult, and leaving completes synchronously.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Extended
{
    public class UpdateBundleExtendedComboWizardInteractor : IExtendedComboWizardInteractor
    {
        private readonly INavigationService _navigationService;
        private readonly IComboWizardMediator _comboWizardMediator;

        private WeakReference<ExtendedComboWizardViewModel> _lifecycleViewModel;

        public UpdateBundleExtendedComboWizardInteractor(INavigationService navigationService, IComboWizardMediator comboWizardMediator)
        {
            _navigationService = navigationService;
            _comboWizardMediator = comboWizardMediator;
        }

        private ComboBundleState BundleState { get; set; }

        public void Init(ExtendedComboWizardViewModel viewModel)
        {
            // Kept weakly so this interactor does not extend the view model's lifetime.
            _lifecycleViewModel = new WeakReference<ExtendedComboWizardViewModel>(viewModel);
        }

        public void Activate(IObservable<ComboBundleState> comboBundleChanged, ICollection<IDisposable> lifecycleDisposable)
        {
            comboBundleChanged.Subscribe(ComboBundle_Changed).TrackBy(lifecycleDisposable);
        }

        private void ComboBundle_Changed(ComboBundleState comboBundleState)
        {
            BundleState = comboBundleState;
        }

        public void ApplyComboBundle(CancellationToken cancellationToken = default)
        {
            // Returns straight to the caller with an Ok result, whatever the state of the view
            // model or the token.
            var resultInfo = new ComboWizardResultInfo(ResultCode.Ok, new ComboWizardResult());
            _comboWizardMediator.NavigateBackInteraction.RaiseRequested(resultInfo);
        }

        public Task NavigateBackAsync()
        {
            // Unlike in the regular interactor, canceling here ends only the wizard step through
            // navigate-back, not the whole flow.
            SetResult(ResultCode.Canceled, new ComboWizardResult());
            return Task.CompletedTask;
        }

        public void SetResult(ResultCode resultCode, ComboWizardResult result)
        {
            var resultInfo = new ComboWizardResultInfo(resultCode, result);
            _comboWizardMediator.NavigateBackInteraction.RaiseRequested(resultInfo);
        }

        public void SetResult(ResultCode resultCode, ComboFlowResult result)
        {
            // Flow-level results go through the complete-flow interaction instead.
            var resultInfo = new ComboFlowResultInfo(resultCode, result);
            _comboWizardMediator.CompleteFlowInteraction.RaiseRequested(resultInfo);
        }
    }
}
