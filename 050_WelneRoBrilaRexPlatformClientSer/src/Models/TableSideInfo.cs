using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Identifies the table for an order served at a table.
    /// </summary>
    public class TableSideInfo : WelneRo.Framework.Client.Services.Platform.Ordering.Models.ITableSideInfo
    {
        /// <summary>
        /// Initializes a new instance of the TableSideInfo class.
        /// </summary>
        public TableSideInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the TableSideInfo class.
        /// </summary>
        public TableSideInfo(string table)
        {
            // The only field, taken as given with no check for null or empty.
            Table = table;
        }

        [JsonProperty(PropertyName = "table")]
        public string Table { get; set; }
    }
}
