/*
 * Drives the default combo wizard in its regular mode. Init stores a weak reference to the view
 * model, and Activate subscribes to bundle-state changes and caches the latest state. Applying the
 * bundle opens combo review. Backing out asks for confirmation when any item is chosen, then ends
 * the whole combo flow as canceled. Results reach listeners only through the mediator's
 * interactions. Init must run before ApplyComboBundle, because that method reads the reference
 * Init creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;
using JetBrains.Annotations;
using ICommonStrings = WelneRo.BrilaRex.Common.Resources.Strings;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Default
{
    [UsedImplicitly]
    public class RegularDefaultComboWizardInteractor : IDefaultComboWizardInteractor
    {
        private readonly INavigationService _navigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IComboWizardMediator _comboWizardMediator;
        /// <summary>
        /// A weak reference does not keep the view model alive. If it has been collected,
        /// ApplyComboBundle silently does nothing.
        /// </summary>
        private WeakReference<DefaultComboWizardViewModel> _lifecycleViewModel;

        public RegularDefaultComboWizardInteractor(
            INavigationService navigationService,
            IUserInteractionService userConfirmationService,
            IComboWizardMediator comboWizardMediator)
        {
            _navigationService = navigationService;
            _userInteractionService = userConfirmationService;
            _comboWizardMediator = comboWizardMediator;
        }

        /// <summary>
        /// This stays null until the observable first emits. NavigateBackAsync treats null as no
        /// selection and skips the confirmation.
        /// </summary>
        private ComboBundleState BundleState { get; set; }

        public void Init(DefaultComboWizardViewModel viewModel)
        {
            _lifecycleViewModel = new WeakReference<DefaultComboWizardViewModel>(viewModel);
        }

        public void Activate(IObservable<ComboBundleState> comboBundleChanged,
                             ICollection<IDisposable> lifecycleDisposable)
        {
            // The subscription is handed to lifecycleDisposable through TrackBy, so the caller's
            // lifecycle collection controls when it is disposed.
            comboBundleChanged
                .Subscribe(ComboBundle_Changed)
                .TrackBy(lifecycleDisposable);
        }

        private void ComboBundle_Changed(ComboBundleState comboBundleState)
        {
            BundleState = comboBundleState;
        }

        public void ApplyComboBundle(CancellationToken cancellationToken = default)
        {
            // Both checks must pass. A collected view model or a cancellation request both skip
            // navigation without any result being raised.
            if (_lifecycleViewModel.TryGetTarget(out var viewModel)
                && !cancellationToken.IsCancellationRequested)
            {
                // Review opens in Default mode and carries over the view model's IsSuggestedSell
                // flag.
                var parameters = new ComboReviewParameters(ComboReviewMode.Default, null, 0L, viewModel.IsSuggestedSell);
                _navigationService.NavigateToComboReview(viewModel, parameters);
            }
        }

        public async Task NavigateBackAsync()
        {
            var proceedConfirmation = true;

            if (BundleState != null)
            {
                // Only a selection makes leaving lossy. For example, if two bundle items exist and
                // one has SelectedItem set, Any returns true and the flyout is shown. If neither
                // has a selection, the flyout is skipped.
                var itemsSelected = BundleState.Bundle.Items.Any(item => item.SelectedItem != null);

                if (itemsSelected)
                {
                    // A false answer leaves proceedConfirmation false, so nothing is raised and
                    // the wizard stays open.
                    proceedConfirmation = await _userInteractionService
                        .ShowConfirmationFlyoutAsync(ICommonStrings.ComboWizard_LeaveConfirmation_Title,
                                                     ICommonStrings.ComboWizard_LeaveConfirmation_Message,
                                                     ICommonStrings.ConfirmationDialog_Continue_Button,
                                                     ICommonStrings.ConfirmationDialog_Cancel_Button);
                }
            }

            if (proceedConfirmation)
            {
                var result = new ComboFlowResult();

                // Passing a ComboFlowResult selects the flow overload. Backing out therefore
                // raises CompleteFlowInteraction and ends the entire combo flow, not just this
                // wizard step.
                SetResult(ResultCode.Canceled, result);
            }
        }

        /// <summary>
        /// Wizard results go to NavigateBackInteraction, returning to the previous screen. The
        /// overload below sends flow results to CompleteFlowInteraction instead.
        /// </summary>
        public void SetResult(ResultCode resultCode, ComboWizardResult result)
        {
            var resultInfo = new ComboWizardResultInfo(resultCode, result);

            _comboWizardMediator.NavigateBackInteraction.RaiseRequested(resultInfo);
        }

        public void SetResult(ResultCode resultCode, ComboFlowResult result)
        {
            var resultInfo = new ComboFlowResultInfo(resultCode, result);

            _comboWizardMediator.CompleteFlowInteraction.RaiseRequested(resultInfo);
        }
    }
}
