namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// A route as an ordered list of legs; route-level totals are not kept here.
    /// </summary>
    public class DirectionRoute
    {
        /// <summary>
        /// Initializes a new instance of the DirectionRoute class.
        /// </summary>
        public DirectionRoute()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DirectionRoute class.
        /// </summary>
        public DirectionRoute(IList<DirectionLeg> legs = default(IList<DirectionLeg>))
        {
            // The list is stored as given and is not copied.
            this.Legs = legs;
        }

        [JsonProperty(PropertyName = "legs")]
        public IList<DirectionLeg> Legs { get; set; }

    }
}
