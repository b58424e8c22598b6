namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Wrapper that holds a list of routes; Routes stays null unless it is set.
    /// </summary>
    public class RouteMatrix
    {
        /// <summary> Initializes a new instance of the RouteMatrix class. </summary>
        public RouteMatrix() {}
    
        /// <summary> Initializes a new instance of the RouteMatrix class. </summary>
        public RouteMatrix(IList<DirectionRoute> routes = default(IList<DirectionRoute>))
        {
            Routes = routes;
        }
        
        /// <summary>
        /// Gets or sets the routes.
        /// </summary>
        [JsonProperty(PropertyName = "routes")]
        public IList<DirectionRoute> Routes { get; set; }
    }
}
