/*
 * Order info interactor: with its view model, it can asynchronously call the location's phone
 * number or navigate to the location.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public interface IOrderInfoInteractor
    {
        void Initialize(OrderInfoViewModel viewModel);

        Task CallToLocationAsync(string locationPhoneNumber);

        Task NavigateToLocationAsync(LocationDirectionParameters locationDirectionParameters);
    }
}
