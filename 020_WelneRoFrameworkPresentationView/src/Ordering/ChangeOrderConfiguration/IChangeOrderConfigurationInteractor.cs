/*
 * Interactor for changing the order configuration. It handles a change-location result by request
 * id and asynchronously updates the default order mode from an OrderConfiguration.
 */
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;

namespace WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration
{
    public interface IChangeOrderConfigurationInteractor : IInteractor
    {
        Task HandleChangeLocationResultAsync(string requestId);
        void SetOperationFactory(IOperationFactory operationFactory);

        Task UpdateDefaultOrderModeAsync(OrderConfiguration configuration);
    }
}
