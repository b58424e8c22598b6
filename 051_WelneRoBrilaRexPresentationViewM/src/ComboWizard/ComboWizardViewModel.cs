using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Default;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Extended;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard
{
    /// <summary>
    /// Host of the combo wizard: it asks the screen to show the default or the extended wizard for
    /// the mode it was opened with, passes back requests to that wizard through the mediator, and
    /// closes with the result the wizard reports.
    /// </summary>
    public class ComboWizardViewModel : LifecycleViewModelBase<ComboWizardParameters>,
        ILifecycleViewModelWithResult<ComboWizardResult>,
        ILifecycleViewModelWithResult<ComboFlowResult>
    {
        private readonly INavigationService _navigationService;
        private readonly IComboWizardMediator _comboWizardMediator;
        private ComboWizardParameters _parameters;
        private bool _isModeSetUp;

        public ComboWizardViewModel(INavigationService navigationService, IComboWizardMediator comboWizardMediator)
        {
            _navigationService = navigationService;
            _comboWizardMediator = comboWizardMediator;
        }

        public Interaction<DefaultComboWizardParameters> SetupDefaultModeInteraction { get; } = new Interaction<DefaultComboWizardParameters>();

        public Interaction<ExtendedComboWizardParameters> SetupExtendedModeInteraction { get; } = new Interaction<ExtendedComboWizardParameters>();

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        public override async Task InitializeAsync(ComboWizardParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // Followed (weakly) for the host's whole life, not one activation: a step's result from
            // the combo review reaches the step before this host is resumed.
            _comboWizardMediator.NavigateBackInteraction.RequestedWeakSubscribe(NavigateBack_Requested);
            _comboWizardMediator.CompleteFlowInteraction.RequestedWeakSubscribe(CompleteFlow_Requested);
            _parameters = parameters;
        }

        /// <summary>
        /// The screen subscribes to the mode interactions once it is created, so the wizard is set
        /// up on the first activation, for the mode the host was opened with.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            if (_isModeSetUp)
            {
                return;
            }

            _isModeSetUp = true;
            var parameters = _parameters;
            switch (parameters.Mode)
            {
                case ComboWizardMode.Extended:
                case ComboWizardMode.UpdateExtended:
                    SetupExtendedModeInteraction.RaiseRequested(new ExtendedComboWizardParameters(
                        parameters.ComboBundleTypeId, parameters.ShouldCreateBundle, parameters.Mode,
                        parameters.UpdateItemId, parameters.IsSuggestedSell));
                    break;
                default:
                    SetupDefaultModeInteraction.RaiseRequested(new DefaultComboWizardParameters(
                        parameters.ComboBundleTypeId, parameters.ShouldCreateBundle, parameters.Mode,
                        parameters.UpdateItemId, parameters.IsSuggestedSell));
                    break;
            }
        }

        public void SetResult(ResultCode resultCode, ComboWizardResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }

        public void SetResult(ResultCode resultCode, ComboFlowResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }

        /// <summary>
        /// The shown wizard decides what going back means, so the request is handed to it.
        /// </summary>
        private void NavigateBack()
        {
            _comboWizardMediator.HandleNavigateBackInteraction.RaiseRequested();
        }

        private void NavigateBack_Requested(object sender, InteractionRequestedEventArgs<ComboWizardResultInfo> e)
        {
            SetResult(e.Request.Code, e.Request.Result);
        }

        private void CompleteFlow_Requested(object sender, InteractionRequestedEventArgs<ComboFlowResultInfo> e)
        {
            SetResult(e.Request.Code, e.Request.Result);
        }
    }
}
