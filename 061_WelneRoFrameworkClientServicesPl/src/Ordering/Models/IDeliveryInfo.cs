/*
 * A delivery mode string with curbside, dispatch and table-side detail objects, each of which may
 * be null.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IDeliveryInfo
    {
        string DeliveryMode { get; set; }
        ICurbsideInfo CurbsideInfo { get; set; }
        IDispatchInfo DispatchInfo { get; set; }
        ITableSideInfo TableSideInfo { get; set; }
    }
}
