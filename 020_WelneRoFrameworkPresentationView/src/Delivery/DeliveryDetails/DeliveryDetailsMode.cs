/*
 * Tells whether the delivery details screen is in New or Update mode.
 */
namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryDetails
{
    public enum DeliveryDetailsMode
    {
        New,
        Update
    }
}
