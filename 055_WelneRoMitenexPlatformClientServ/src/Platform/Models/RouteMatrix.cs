using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Routes from the user to a location.
    /// </summary>
    public class RouteMatrix
    {
        /// <summary>
        /// Initializes a new instance of the RouteMatrix class.
        /// </summary>
        public RouteMatrix()
        {
        }
    }
}
