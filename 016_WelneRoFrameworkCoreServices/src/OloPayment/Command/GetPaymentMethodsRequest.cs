/*
 * Optional order filter; a null OrderId is passed on to the billing-account lookup unchanged.
 */
namespace WelneRo.Framework.Core.Services.OloPayment.Command
{
    public class GetPaymentMethodsRequest
    {
        public string OrderId { get; set; }
    }
}
