/*
 * Interactor for the order details component, with one asynchronous request per detail: order
 * type, location, pickup options, table number, delivery address and time.
 */
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails
{
    public interface IOrderDetailsInteractor : IInteractor
    {
        Task RequestChangeOrderTypeAsync(Order order);

        /// <summary>
        /// confirmChange defaults to true in both overloads. The second overload takes a
        /// DeliveryInfo instead of an Order.
        /// </summary>
        Task RequestChangeOrderLocationAsync(Order order, bool confirmChange = true);

        Task RequestChangeOrderLocationAsync(DeliveryInfo deliveryInfo, bool confirmChange = true);

        Task RequestSelectPickupOptionsAsync();

        Task RequestChangeOrderTableNumberAsync();

        Task RequestChangeDeliveryAddressAsync(Order order);

        Task RequestChangeOrderTimeAsync(Order order);

        void SetOperationFactory(IOperationFactory operationFactory);
    }
}
