/*
 * Lists the six states in which a recent order can be reported.
 */
namespace WelneRo.ZalnoRel.Application.Domain.RecentOrders
{
    public enum OrderState
    {
        Completed,
        Canceled,
        Scheduled,
        InProgress,
        PendingManualFire,
        Transmitting
    }
}
