/*
 * Has no members, so JSON fields under promoReply are ignored on deserialization.
 */
namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class PromoReply
    {
    }
}
