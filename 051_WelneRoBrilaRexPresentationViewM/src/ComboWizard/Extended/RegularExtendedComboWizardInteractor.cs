/*
 * Drives the extended combo wizard in its regular mode. Init registers the view model, Activate
 * caches each bundle state pushed to it, applying the bundle opens combo review, and going back
 * asks for confirmation once any item is selected. Results leave through the mediator: wizard
 * results on its navigate-back interaction and flow results on its complete-flow interaction. Init
 * must run before ApplyComboBundle, because only Init sets the weak reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Extended
{
    public class RegularExtendedComboWizardInteractor : IExtendedComboWizardInteractor
    {
        private readonly INavigationService _navigationService;
        private readonly IUserInteractionService _userConfirmationService;
        private readonly IComboWizardMediator _comboWizardMediator;

        /// <summary>
        /// Held weakly so the interactor does not keep the view model alive; once the view model is
        /// collected, ApplyComboBundle does nothing.
        /// </summary>
        private WeakReference<ExtendedComboWizardViewModel> _lifecycleViewModel;

        public RegularExtendedComboWizardInteractor(INavigationService navigationService, IUserInteractionService userInteractionService, IComboWizardMediator comboWizardMediator)
        {
            _navigationService = navigationService;
            _userConfirmationService = userInteractionService;
            _comboWizardMediator = comboWizardMediator;
        }

        /// <summary>
        /// Last state pushed by the observable given to Activate; it is null until the first change
        /// arrives.
        /// </summary>
        private ComboBundleState BundleState { get; set; }

        public void Init(ExtendedComboWizardViewModel viewModel)
        {
            _lifecycleViewModel = new WeakReference<ExtendedComboWizardViewModel>(viewModel);
        }

        public void Activate(IObservable<ComboBundleState> comboBundleChanged, ICollection<IDisposable> lifecycleDisposable)
        {
            // The subscription is added to the caller's lifecycle collection, so disposing that
            // collection stops the updates.
            comboBundleChanged.Subscribe(ComboBundle_Changed).TrackBy(lifecycleDisposable);
        }

        private void ComboBundle_Changed(ComboBundleState comboBundleState)
        {
            BundleState = comboBundleState;
        }

        public void ApplyComboBundle(CancellationToken cancellationToken = default)
        {
            // Navigation happens only while the view model is alive and no cancellation has been
            // requested; otherwise the call is skipped silently.
            if (_lifecycleViewModel.TryGetTarget(out var viewModel) && !cancellationToken.IsCancellationRequested)
            {
                var comboReviewParameters = new ComboReviewParameters(ComboReviewMode.Extended, null, 0L, viewModel.IsSuggestedSell);

                _navigationService.NavigateToComboReview(viewModel, comboReviewParameters);
            }
        }

        public async Task NavigateBackAsync()
        {
            var canContinue = true;
            // False before any state has arrived, so leaving then never asks for confirmation; a
            // bundle whose items all have a null SelectedItem also skips the flyout.
            var hasSelectedProducts = BundleState != null && BundleState.Bundle.Items.Any(item => item.SelectedItem != null);

            if (hasSelectedProducts)
            {
                canContinue = await _userConfirmationService.ShowConfirmationFlyoutAsync(
                    Strings.ComboWizard_LeaveConfirmation_Title,
                    Strings.ComboWizard_LeaveConfirmation_Message,
                    Strings.ConfirmationDialog_Continue_Button,
                    Strings.ConfirmationDialog_Cancel_Button);
            }

            // A dismissed confirmation keeps the wizard open; otherwise the whole flow ends as
            // canceled, through the complete-flow interaction rather than navigate-back.
            if (canContinue)
            {
                SetResult(ResultCode.Canceled, new ComboFlowResult(null));
            }
        }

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
