/*
 * Dispatch delivery details, wrapping one IDeliveryAddress.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IDispatchInfo
    {
        IDeliveryAddress DeliveryAddress { get; set; }
    }
}
