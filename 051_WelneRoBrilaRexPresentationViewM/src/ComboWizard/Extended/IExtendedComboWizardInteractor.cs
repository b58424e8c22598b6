/*
 * Contract for the extended combo wizard interactor, matching the default one's shape but bound to
 * ExtendedComboWizardViewModel. ComboFlow is imported here, so ComboFlowResult needs no
 * qualification.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Extended
{
    public interface IExtendedComboWizardInteractor
    {
        void Init(ExtendedComboWizardViewModel viewModel);

        void Activate(IObservable<ComboBundleState> comboBundleChanged, ICollection<IDisposable> lifecycleDisposable);

        /// <summary>
        /// Returns void rather than Task, so callers cannot await completion; an omitted token is
        /// default(CancellationToken).
        /// </summary>
        void ApplyComboBundle(CancellationToken cancellationToken = default);
        
        Task NavigateBackAsync();

        void SetResult(ResultCode resultCode, ComboFlowResult result);

        void SetResult(ResultCode resultCode, ComboWizardResult result);
    }
}
