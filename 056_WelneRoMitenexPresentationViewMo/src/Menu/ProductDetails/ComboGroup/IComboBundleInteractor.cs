/*
 * Contract for a combo bundle interactor. Initialize supplies a callback that receives selection
 * update requests and the owning view model. Activate takes a collection for lifecycle
 * disposables, and HandleResult answers with a bool for each result code and result.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup
{
    using System;
    using System.Reactive.Disposables;
    using FlexiMvvm.ViewModels;

    public interface IComboBundleInteractor
    {
        void Initialize(Action<UpdateSelectedItemRequest> handleSelectedComboBundleMenuItem, ILifecycleViewModelWithResultHandler lifecycleViewModel);

        /// <summary>
        /// ICollection is written with its full namespace because System.Collections.Generic is not
        /// imported here.
        /// </summary>
        void Activate(System.Collections.Generic.ICollection<IDisposable> lifecycleDisposable);

        void SelectComboBundleItem(ComboProductItemViewModel comboGroupItem);

        bool HandleResult(ResultCode resultCode, Result result);
    }
}
