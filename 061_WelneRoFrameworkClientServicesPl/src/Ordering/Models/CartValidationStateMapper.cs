/*
 * Turns a platform cart validation state into the framework CartValidationState, passing on its
 * validity flag and the messages converted by ValidationMessageMapper.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class CartValidationStateMapper
    {
        public static CartValidationState ToFramework(this ICartValidationState cartValidationState)
        {
            // A null state yields null rather than an invalid state.
            if (cartValidationState is null)
            {
                return null;
            }

            var messages = ValidationMessageMapper.ToFramework(cartValidationState.ValidationMessages);

            return new CartValidationState(cartValidationState.IsValid, messages);

        }
    }
}
