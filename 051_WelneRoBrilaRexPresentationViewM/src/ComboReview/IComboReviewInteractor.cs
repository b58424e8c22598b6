/*
 * Contract for the combo review interactor. Init takes the view model and parameters, and Activate
 * takes a combo bundle state stream and a collection of disposables. The remaining members apply
 * the bundle, edit one item under a given mode, supply the apply action text and navigate back.
 */
using WelneRo.Framework.Presentation.Views;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.ComboBundle;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboReview
{
    public interface IComboReviewInteractor : IInteractor
    {
        void Init(ComboReviewViewModel viewModel, ComboReviewParameters parameters);

        void Activate(IObservable<ComboBundleState> comboBundleChanged, ICollection<IDisposable> lifecycleDisposable);

        /// <summary>
        /// Omitting the token passes default(CancellationToken), which never signals cancellation.
        /// </summary>
        Task ApplyComboBundleAsync(CancellationToken cancellationToken = default);

        void EditProduct(ComboBundleItem bundleItem, ComboReviewMode mode);

        string GetApplyActionText();

        Task NavigateBackAsync();
    }
}
