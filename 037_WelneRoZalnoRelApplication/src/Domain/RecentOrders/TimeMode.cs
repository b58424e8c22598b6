/*
 * Lists three timing modes for an order: ASAP, advance and manual fire.
 */
namespace WelneRo.ZalnoRel.Application.Domain.RecentOrders
{
    public enum TimeMode
    {
        Asap,
        Advance,
        ManualFire
    }
}
