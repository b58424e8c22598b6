/*
 * Order types used by ISelectLocationInteractor.Initialize: pick-up, delivery or table-side.
 */
namespace WelneRo.Framework.Presentation.Views.Locations.OrderType
{
    public enum OrderTypeMode
    {
        PickUp,
        Delivery,
        TableSide
    }
}
