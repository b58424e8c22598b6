/*
 * Contract for the default combo wizard interactor: Init takes the view model, Activate takes a
 * bundle state stream and disposables, and two SetResult overloads pair a ResultCode with a wizard
 * or flow result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Default
{
    public interface IDefaultComboWizardInteractor
    {
        void Init(DefaultComboWizardViewModel viewModel);

        void Activate(IObservable<ComboBundleState> comboBundleChanged, ICollection<IDisposable> lifecycleDisposable);

        void ApplyComboBundle(CancellationToken cancellationToken = default);
        
        Task NavigateBackAsync();

        void SetResult(ResultCode resultCode, ComboWizardResult result);

        /// <summary>
        /// This partial path resolves through the enclosing WelneRo namespace, since ComboFlow is
        /// not imported in this file.
        /// </summary>
        void SetResult(ResultCode resultCode, BrilaRex.Presentation.ViewModels.ComboFlow.ComboFlowResult result);
    }
}
