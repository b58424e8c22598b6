using System.Linq;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>The distance matrix DTO.</summary>
    public class DistanceMatrix : WelneRo.Framework.Client.Services.Platform.Locations.IDistanceMatrix
    {
        /// <summary>
        /// Initializes a new instance of the DistanceMatrix class.
        /// </summary>
        public DistanceMatrix() { }

        /// <summary>
        /// Initializes a new instance of the DistanceMatrix class.
        /// </summary>
        public DistanceMatrix(System.Collections.Generic.IList<Row> rows = default(System.Collections.Generic.IList<Row>))
        {
            Rows = rows;
        }

        /// <summary>Result from the request</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "rows")]
        public System.Collections.Generic.IList<Row> Rows { get; set; }
        /// <summary>Result from the request</summary>
        System.Collections.Generic.IList<WelneRo.Framework.Client.Services.Platform.Locations.IRow> WelneRo.Framework.Client.Services.Platform.Locations.IDistanceMatrix.Rows
        {
            // Hands out a new list, so adding or removing items on it leaves Rows untouched. Rows
            // must be non-null here, because the List constructor throws ArgumentNullException on
            // null.
            get { return new System.Collections.Generic.List<WelneRo.Framework.Client.Services.Platform.Locations.IRow>(this.Rows); }
            // Each incoming row goes through the mapper so Rows only ever holds the concrete Row
            // type; a null input list stays null instead of becoming an empty list.
            set { this.Rows = value == null ? null : value.Select((WelneRo.Framework.Client.Services.Platform.Locations.IRow valueTmp) => WelneRo.Framework.Client.Services.Platform.Locations.RowMapper.ToPlatform<Row>(valueTmp)).ToList(); }
        }
    }
}
