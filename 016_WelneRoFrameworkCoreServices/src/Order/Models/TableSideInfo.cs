/*
 * Holds the table number for table-side ordering. Only this class can change it, and CleanUp
 * resets it to an empty string rather than null.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class TableSideInfo
    {
        public TableSideInfo(string tableNumber)
        {
            TableNumber = tableNumber;
        }

        public string TableNumber { get; private set; }

        public void CleanUp()
        {
            TableNumber = string.Empty;
        }
    }
}
