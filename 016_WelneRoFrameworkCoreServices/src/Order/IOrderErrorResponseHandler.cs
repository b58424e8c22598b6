using WelneRo.Framework.Core.ErrorResponseHandler;

namespace WelneRo.Framework.Core.Services.Order
{
    /// <summary>
    /// Error response handler for order calls; maps platform errors to order exceptions.
    /// </summary>
    public interface IOrderErrorResponseHandler : IErrorResponseHandler
    {
    }
}
