/*
 * Order confirmation interactor: Initialize gets the view model, and the other three methods take
 * no arguments.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public interface IOrderConfirmationInteractor
    {
        void Initialize(OrderConfirmationViewModel viewModel);
        
        void ViewRecentOrders();

        void ViewRewards();

        void Close();
    }
}
