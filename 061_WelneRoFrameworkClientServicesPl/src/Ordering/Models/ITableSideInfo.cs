/*
 * Table-side delivery detail: the table identifier as a string.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ITableSideInfo
    {
        string Table { get; set; }
    }
}
