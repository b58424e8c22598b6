using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.UserArrivalNotification;

namespace WelneRo.Framework.Presentation.Views.Ordering.UserArrivalNotification
{
    /// <summary>
    /// The <see cref="IUserArrivalNotificationInteractor"/> interface, UserArrivalNotification iteractor.
    /// </summary>
    public interface IUserArrivalNotificationInteractor : IInteractor
    {
        /// <summary>
        /// Sets operation factory.
        /// </summary>
        public void SetOperationFactory(
            IOperationFactory operationFactory);

        /// <summary>
        /// Submits arrival notification.
        /// </summary>
        public Task SubmitAsync(
            SubmitArrivalNotificationRequest request,
            OrderConfirmationInfo orderConfirmationInfo);
    }
}
