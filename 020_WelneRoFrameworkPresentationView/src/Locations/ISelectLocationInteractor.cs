/*
 * Interactor that selects a location. Initialize sets the view model, the order type and the
 * selection mode. Activate receives a collection of disposables tied to the lifecycle.
 * SelectLocationAsync passes a request id with the selection.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Locations.OrderType;
using System;

namespace WelneRo.Framework.Presentation.Views.Locations
{
    public interface ISelectLocationInteractor : IInteractor
    {
        void Initialize(ILifecycleViewModel lifecycleViewModel, OrderTypeMode orderType,
            LocationSelectOptions selectionMode);
        void Activate(ICollection<IDisposable> lifecycleDisposable);
        void SetOperationFactory(IOperationFactory operationFactory);
        Task SelectLocationAsync(string requestId, SelectedLocationInfo locationInfo);
    }
}
