namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Runtime;

    /// <summary>
    /// Distance result as rows of Elements, following the common distance-matrix shape of rows by
    /// elements.
    /// </summary>
    public class DistanceMatrix
    {
        /// <summary>
        /// Initializes a new instance of the DistanceMatrix class.
        /// </summary>
        public DistanceMatrix()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DistanceMatrix class.
        /// </summary>
        public DistanceMatrix(IList<Row> rows = default(IList<Row>))
        {
            // The list is stored as given and may be null.
            this.Rows = rows;
        }

        [JsonProperty(PropertyName = "rows")]
        public IList<Row> Rows { get; set; }

    }
}
