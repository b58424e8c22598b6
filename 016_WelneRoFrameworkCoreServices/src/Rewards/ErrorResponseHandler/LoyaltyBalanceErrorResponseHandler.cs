/*
 * Adds nothing to the shared ErrorResponseHandler; it only gives that behavior its own type.
 */
using WelneRo.Framework.Core.ErrorResponseHandler;

namespace WelneRo.Framework.Core.Services.Rewards.ErrorResponseHandler
{
    public class LoyaltyBalanceErrorResponseHandler : WelneRo.Framework.Core.ErrorResponseHandler.ErrorResponseHandler, IErrorResponseHandler
    {
    }
}
